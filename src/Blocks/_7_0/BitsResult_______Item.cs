/*
 * Binary item: a 5-byte BCD serial number, a 14-byte GB2312 dish number, then a Decimal(3, 1, 2)
 * quantity.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 按菜品勾挑下载的条目
    /// </summary>
    public class BitsResult按菜品勾挑下载Item
    {
        [BCDCode(5)]
        public Code 流水号 { get; set; }
        [GB2312(14)]
        public string 菜品号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
