/*
 * Record of three attributed properties declaring each field's BCD or decimal encoding.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits催菜
    {
        [BCDCode(4)]
        public Code 台号 { get; set; }
        [BCDCode(4)]
        public Code 菜品号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
