/*
 * Maps each Text地点 row one-to-one to a Bits地点 carrying its 编号 and 名称.
 */
using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    public class Download地点 : DownloadItemOne2One<Bits地点, Text地点>
    {
        protected override Bits地点 Convert(Text地点 source)
        {
            return new Bits地点 { 编号 = source.编号, 名称 = source.名称 };
        }
    }
}
