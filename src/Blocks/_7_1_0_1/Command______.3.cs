/*
 * Turns a binary 包房 query into text. The base value comes from 查询页码, and only 包房号 is copied.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command包房状态查询 : QueryReText<Bits包房Query, Text包房>
    {
        protected override int GetBase(Bits包房Query parameters)
        {
            return parameters.查询页码;
        }

        protected override Text包房 Convert(Bits包房Query parameters)
        {
            return new Text包房 {包房号 = parameters.包房号,};
        }
    }
}
