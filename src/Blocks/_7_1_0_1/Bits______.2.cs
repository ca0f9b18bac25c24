/*
 * Room-status summary query, where the requested page number is returned as the base value and the
 * text body is the shared empty instance.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command包房状态汇总 : QueryReText<Bits包房状态汇总, EmptyText>
    {
        protected override int GetBase(Bits包房状态汇总 parameters)
        {
            return parameters.查询页码;
        }
        protected override EmptyText Convert(Bits包房状态汇总 parameters)
        {
            return EmptyText._Instance;
        }
    }
}
