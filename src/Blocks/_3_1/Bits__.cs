using Migrant;

namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 3.1
    /// </summary>
    public class Bits退菜 
    {
        #region 长部分

        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDCode(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDCode(4)]
        public Code 流水号 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [BCDCode(2)]
        public Code 人员编号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDDigitals(4)]
        public Digitals 批准人工号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDDigitals(4)]
        public Digitals 批准人密码 { get; set; }
        /// <summary>
        /// 固定长度：31
        /// </summary>
	    [Ignore(31)]
        public object 保留 { get; set; }
        /// <summary>
        /// 固定长度：30
        /// </summary>
	    [DynamicArray(typeof(Bits退菜明细), 30)]
        public Bits退菜明细[] 明细项 { get; set; }

        #endregion
    }
}
