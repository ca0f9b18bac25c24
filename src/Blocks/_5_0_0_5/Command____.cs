/*
 * Builds the Text查房完毕 form of the 查房完毕 command from its Bits parameters, copying UID, 工号, 房号 and
 * 备注 unchanged.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._5_0_0_5 
{
    public class Command查房完毕 : CommandReHint<Bits查房完毕, Text查房完毕> 
    {
        protected override Text查房完毕 Convert( Bits查房完毕 parameters ) 
        {
            return new Text查房完毕 
            {
                UID = parameters.UID,
                工号 = parameters.工号,
                房号 = parameters.房号,
                备注 = parameters.备注
            } ;
        }
    }
}
