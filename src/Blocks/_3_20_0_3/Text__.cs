/*
 * Text form of a set record, in which each property's Length attribute gives the width of its
 * field.
 */
using Migrant.Blocks._3_20_0_3;

namespace Migrant.Blocks._3_20_0_3
{
    public class Text套餐
    {
        [Length(2)]
        public Code 编号 { get; set; }
        [Length(20)]
        public string 名称 { get; set; }
        [Length(8)]
        public decimal 价格 { get; set; }
        [Length(4)]
        public Code 类别编号 { get; set; }
    }
}
