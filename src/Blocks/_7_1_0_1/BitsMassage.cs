namespace Migrant.Blocks._7_1_0_1 {
    /// <summary>
    /// Text record of 40 characters with widths 8, 4, 2, 10 and 16. 卡号 is a Code, not a number.
    /// </summary>
    public class Text包房信息 {
        /// <summary>
        /// 编号
        /// </summary>
        [Length(8)]
        public string 编号 { get; set; }
        /// <summary>
        /// 区域编号
        /// </summary>
        [Length(4)]
        public Code 区域编号 { get; set; }
        /// <summary>
        /// 房型
        /// </summary>
        [Length(2)]
        public int 房型 { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Length(10)]
        public string 名称 { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        [Length(16)]
        public Code 卡号 { get; set; }
    }
}
