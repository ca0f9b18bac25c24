namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// Widths are 8 + 8 GB2312 plus one BCD unit each for 留房时 and 留房分, 18 in total.
    /// </summary>
    public class Bits留房
    {
        /// <summary>
        /// 包房号
        /// </summary>
        [GB2312(8)]
        public string 包房号 { get; set; }

        /// <summary>
        /// 手牌号
        /// </summary>
        [GB2312(8)]
        public string 手牌号 { get; set; }

        /// <summary>
        /// 留房时
        /// </summary>
        [BCDCode(1)]
        public Code 留房时 { get; set; }

        /// <summary>
        /// 留房分
        /// </summary>
        [BCDCode(1)]
        public Code 留房分 { get; set; }
    }
}
