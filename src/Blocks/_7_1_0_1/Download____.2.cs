/*
 * Converts each room-info text record one-to-one into its byte-block form by copying the number,
 * area, room type, name and card number.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Download包房信息 : DownloadItemOne2One<Bits包房信息, Text包房信息>
    {
        protected override Bits包房信息 Convert(Text包房信息 source)
        {
            return new Bits包房信息 { 编号 = source.编号, 区域编号 = source.区域编号, 房型 = source.房型, 名称 = source.名称, 卡号 = source.卡号 };
        }
    }
}
