namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// 技师作新的钟点记录
    /// </summary>
    public class Bits上钟
    {
        /// <summary>
        /// 技师号
        /// </summary>
        [GB2312(8)]
        public string 技师编号 { get; set; }
        /// <summary>
        /// 手牌号
        /// </summary>
        [GB2312(8)]
        public string 手牌号 { get; set; }
        /// <summary>
        /// 地点编号
        /// </summary>
        [GB2312(8)]
        public string 地点编号 { get; set; }
        /// <summary>
        /// 各种项目类型，具体编号见<see cref="_3_0.Text费用类型"/>
        /// </summary>
        [BCDCode(2)]
        public Code 项目编号 { get; set; }
        /// <summary>
        /// 3.1.2
        /// </summary>
        [DecimalAttribute(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
