/*
 * Turns a Bits包房 request into a Text包房 that carries only its 包房号.
 */
using Migrant;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command退房 : CommandReHint<Bits包房, Text包房>
    {
        protected override Text包房 Convert(Bits包房 parameters)
        {
            return new Text包房 { 包房号 = parameters.包房号 };
        }
    }
}
