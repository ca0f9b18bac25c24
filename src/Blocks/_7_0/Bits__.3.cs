/*
 * Declares Bits餐台, which holds a BCDCode 编号, a GB2312 名称, and a 卡号 kept as long under a
 * LongInteger attribute.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 餐台
    /// </summary>
    public class Bits餐台
    {
                #region UPDL
        [BCDCode(2)]
        public Code 编号 { get; set; }
        [GB2312(10)]
        public string 名称 { get; set; }
        [LongInteger(LongIntegerBtyes._6)]
        public long 卡号 { get; set; }
        #endregion
    }
}
