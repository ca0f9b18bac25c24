/*
 * Converts Bits table information into Text开台, where the Bits 服务员号 is copied into 人员编号 and the
 * other fields keep their names.
 */
using Migrant.Blocks.Base ;

namespace Migrant.Blocks._3_0 
{
    public class Command开台 : CommandReHint<BitsTableInformation, Text开台> 
    {
        protected override Text开台 Convert( BitsTableInformation parameters ) 
        {
            return new Text开台 
            {
                台号 = parameters.台号,
                客人数量 = parameters.客人数量,
                人员编号 = parameters.服务员号
            } ;
        }
    }
}
