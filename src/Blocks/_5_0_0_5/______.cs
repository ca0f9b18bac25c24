/*
 * Download item that turns each 报修设备类别 text row into its binary form by copying 编号, 名称 and 助记码.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Download报修设备类别 : DownloadItemOne2One<Bits报修设备类别, Text报修设备类别>
    {
        protected override Bits报修设备类别 Convert(Text报修设备类别 source)
        {
            return new Bits报修设备类别
            {
                 编号 = source.编号,
                 名称 = source.名称,
                 助记码 = source.助记码,
            };
        }
    }
}
