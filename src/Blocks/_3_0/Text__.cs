/*
 * Fixed-length text record of 台号, 菜品号 and 数量, where each Length attribute sets that field's width.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Text催菜
    {
        [Length(4)]
        public Code 台号 { get; set; }
        [Length(8)]
        public Code 菜品号 { get; set; }
        [Length(6)]
        public decimal 数量 { get; set; }
    }
}
