/*
 * Maps each Text餐台 row one-to-one to a Bits餐台 carrying its 编号, 名称 and 卡号.
 */
using Migrant;

namespace Migrant.Blocks._7_0
{
    public class Download餐台 : DownloadItemOne2One<Bits餐台, Text餐台>
    {
        protected override Bits餐台 Convert(Text餐台 source)
        {
            return new Bits餐台 { 编号 = source.编号, 名称 = source.名称, 卡号 = source.卡号 };
        }
    }
}
