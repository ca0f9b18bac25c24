/*
 * Maps a Text信息_1_5 download record to its Bits信息_1_5 form by copying 编号 and 名称 unchanged.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks.Base 
{
    public class Download信息_1_5 : DownloadItemOne2One<Bits信息_1_5, Text信息_1_5> 
    {
        protected override Bits信息_1_5 Convert( Text信息_1_5 source ) 
        {
            return new Bits信息_1_5 
            {
                编号 = source.编号,
                名称 = source.名称
            } ;
        }
    }
}
