namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// The attribute widths define the block: 4+4+2 BCD codes, two 4-wide BCD digit fields, then 31
    /// ignored units. 明细项 follows as a DynamicArray of Bits退菜明细 declared with 30.
    /// </summary>
    public class Bits退菜
    {
        /// <summary>
        /// 台号 
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 流水号
        /// </summary>
        [BCDCode(4)]
        public Code 流水号 { get; set; }

        /// <summary>
        /// 人员编号 
        /// </summary>
        [BCDCode(2)]
        public Code 人员编号 { get; set; }

        /// <summary>
        /// 批准人工号
        /// </summary>
        [BCDDigitals(4)]
        public Digitals 批准人工号 { get; set; }

        /// <summary>
        ///  批准人密码 
        /// </summary>
        [BCDDigitals(4)]
        public Digitals 批准人密码 { get; set; }

        /// <summary>
        /// 保留
        /// </summary>
        [Ignore(31)]
        public object 保留 { get; set; }

        /// <summary>
        /// 退菜明细项目
        /// </summary>
        [DynamicArray(typeof(Bits退菜明细), 30)]
        public Bits退菜明细[] 明细项 { get; set; }
    }
}
