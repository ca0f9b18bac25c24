/*
 * Maps a Text说明 record to the Bits做法 download form, copying 编号, 名称 and 助记码 unchanged.
 */
using Migrant.Blocks.Base ;
namespace Migrant.Blocks._3_0
{
    public class Download做法 : DownloadItemOne2One<Bits做法, Text说明> 
    {
        protected override Bits做法 Convert( Text说明 source ) 
        {
            return new Bits做法 
            {
                编号 = source.编号,
                名称 = source.名称,
                助记码 = source.助记码
            } ;
        }
    }
}
