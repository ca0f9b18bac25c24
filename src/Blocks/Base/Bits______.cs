using Migrant;

namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 5.0
    /// </summary>
    public class Bits状态菜品明细 
    {
        #region 长部分

        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [BCDCode(5)]
        public Code 流水号 { get; set; }
        /// <summary>
        /// 固定长度：14
        /// </summary>
	    [BCDCodeOrGB2312(14)]
        public Or<Code, string> 菜品号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [GB2312(4)]
        public string 单位 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [GB2312(2)]
        public string 状态 { get; set; }

        #endregion
    }
}
