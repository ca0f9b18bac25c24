/*
 * Binary item: a 5-byte BCD serial number and a Decimal(3, 1, 2) quantity.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits退单上传Item
    {
        [BCDCode(5)]
        public Code 流水号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
