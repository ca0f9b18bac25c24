using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// 7.1.0.1
    /// </summary>
    public class Bits包房信息 
    {
        #region 长部分

        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [GB2312(8)]
        public string 编号 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [BCDCode(2)]
        public Code 区域编号 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [Integer(IntegerBtyes._2)]
        public int 房型 { get; set; }
        /// <summary>
        /// 固定长度：10
        /// </summary>
	    [GB2312(10)]
        public string 名称 { get; set; }
        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [BCDCode(8)]
        public Code 卡号 { get; set; }

        #endregion
    }
}
