/*
 * Builds the text form of the 转台 command from its Bits parameters, copying 台号1 and 台号2 unchanged.
 */
using Migrant.Blocks.Base ;

namespace Migrant.Blocks._3_0 
{
    public class Command转台 : CommandReHint<BitsTwoTable, TextTwoTable> 
    {
        protected override TextTwoTable Convert( BitsTwoTable parameters ) 
        {
            return new TextTwoTable 
            {
                台号1 = parameters.台号1,
                台号2 = parameters.台号2
            } ;
        }
    }
}
