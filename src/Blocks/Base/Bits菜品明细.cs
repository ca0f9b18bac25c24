namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 已点菜品明细(同Bits状态菜品明细,无单位和状态)
    /// </summary>
    public class Bits菜品明细
    {
        /// <summary>
        /// 流水号
        /// </summary>
        [BCDCode(5)]
        public Code 流水号 { get; set; }

        /// <summary>
        /// 菜品号
        /// </summary>
        [BCDCodeOrGB2312(14)]
        public Or<Code, string> 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
