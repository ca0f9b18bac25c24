/*
 * Queries a technician's status. The request keeps only 技师编号 when turned into text, and the one
 * parsed text reply becomes a binary result holding just 技师状态.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1 {
    public class Command技师状态查询 : CommandReData<Bits技师, Text技师, Text技师状态查询结果, Bits技师状态查询结果> {
        protected override Bits技师状态查询结果 Convert(Text技师状态查询结果 parameters)
            => new Bits技师状态查询结果 {
                技师状态 = parameters.技师状态
            };

        protected override Text技师 Convert(Bits技师 parameters)
            => new Text技师 {
                技师编号 = parameters.技师编号
            };
    }
}
