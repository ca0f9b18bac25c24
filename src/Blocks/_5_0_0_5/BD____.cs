/*
 * Maps a Text故障明细 record to Bits故障明细, copying 编号 and 名称 unchanged.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._5_0_0_5
{
    public class Download故障明细 : DownloadItemOne2One<Bits故障明细, Text故障明细> 
    {
        protected override Bits故障明细 Convert( Text故障明细 source ) 
        {
            return new Bits故障明细 
            {
                编号 = source.编号,
                名称 = source.名称
            } ;
        }
    }
}
