/*
 * Record of attributed fields: a BCD code, a decimal, an either-Code-or-string field, and two
 * object properties marked Ignore.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits退菜明细
    {
        [BCDCode(14)]
        public Code 菜品号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        [Ignore(4)]
        public object 保留1 { get; set; }
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 原因 { get; set; }
        [Ignore(3)]
        public object 保留2 { get; set; }
    }
}
