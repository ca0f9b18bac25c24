using Migrant;

namespace Migrant.Blocks._5_0_0_5
{
    /// <summary>
    /// 5.0.0.5
    /// </summary>
    public class Bits修改房态 
    {
        #region 长部分

        /// <summary>
        /// 固定长度：16
        /// </summary>
	    [BCDCode(5)]
        public Code UID { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDCode(2)]
        public Code 工号 { get; set; }
        /// <summary>
        /// 固定长度：10
        /// </summary>
	    [GB2312(5)]
        public string 房号 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [GB2312(1)]
        public string 房态代码 { get; set; }

        #endregion
    }
}
