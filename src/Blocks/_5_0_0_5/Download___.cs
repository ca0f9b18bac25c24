/*
 * Maps each downloaded Text临时态 to a Bits临时态, copying only 编号 and 描述.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Download临时态:DownloadItemOne2One<Bits临时态,Text临时态>
    {
        protected override Bits临时态 Convert(Text临时态 source)
        {
            return new Bits临时态
            {
                编号 = source.编号,
                描述 = source.描述
            };
        }
    }
}
