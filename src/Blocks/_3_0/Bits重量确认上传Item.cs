namespace Migrant.Blocks._3_0
{
    public class Bits重量确认上传Item
    {
        /// <summary>
        /// 菜品流水号
        /// </summary>
        [BCDCode(5)]
        public Code 菜品流水号 { get; set; }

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
        /// 辅助数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 辅助数量 { get; set; }
    }
}
