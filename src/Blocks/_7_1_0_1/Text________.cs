/*
 * Fixed-length text record holding a single one-wide 技师状态 value.
 */
using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    public class Text技师状态查询结果
    {
        [Length(1)]
        public 技师状态 技师状态 { get; set; }
    }
}
