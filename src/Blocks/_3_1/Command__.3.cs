
namespace Migrant.Blocks._3_1 {
    /// <summary>
    /// Fixed-width text record for 退菜. The widths 4+8+6+4+8+8+1+1+24+10 give 74 characters. 数量 has
    /// six characters, the length of 999.99.
    /// </summary>
    public class Text退菜 {
        /// <summary>
        /// 台号
        /// </summary>
        [Length(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 菜品号
        /// </summary>
        [Length(8)]
        public Code 菜品号 { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 人员编号
        /// </summary>
        [Length(4)]
        public Code 人员编号 { get; set; }
        /// <summary>
        /// 批准人工号
        /// </summary>
        [Length(8)]
        public Digitals 批准人工号 { get; set; }
        /// <summary>
        /// 批准人密码
        /// </summary>
        [Length(8)]
        public Digitals 批准人密码 { get; set; }
        /// <summary>
        /// 价格标记
        /// </summary>
        [Length(1)]
        public 价格标记 价格标记 { get; set; }
        /// <summary>
        /// 标记
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Length(24)]
        public Hint 备注 { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        [Length(10)]
        public Code 流水号 { get; set; }
    }
}
