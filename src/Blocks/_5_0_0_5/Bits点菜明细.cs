namespace Migrant.Blocks._5_0_0_5
{
    public class Bits点菜明细
    {
        /// <summary>
        /// 菜品号
        /// </summary>
        [GB2312(8)]
        public string 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
