namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 退菜明细(3.2)：按明细的流水号退菜。
    /// </summary>
    public class Bits退菜明细
    {
        /// <summary>
        /// 流水号(明细的十位流水号)
        /// </summary>
        [BCDCode(5)]
        public Code 流水号 { get; set; }

        /// <summary>
        /// 菜品号(编号或名称)
        /// </summary>
        [BCDCodeOrGB2312(14)]
        public Or<Code, string> 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 原因 { get; set; }
    }
}
