namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 催菜命令对象(3.2)：按明细的流水号催菜。
    /// </summary>
    public class Bits催菜
    {
        /// <summary>
        /// 台号
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 菜品号
        /// </summary>
        [BCDCode(4)]
        public Code 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 流水号(明细的十位流水号)
        /// </summary>
        [BCDCode(5)]
        public Code 流水号 { get; set; }
    }
}
