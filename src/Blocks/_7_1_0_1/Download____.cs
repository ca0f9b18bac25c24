/*
 * Converts one 入单项目 text row into a binary record, copying fields directly after a price check.
 * Unlike Download菜品, it has no 做法 handling.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Download入单项目 : DownloadItemOne2One<Bits入单项目, Text入单项目>
    {
        /// <summary>
        /// The check is inclusive: 65535.99 passes, and anything larger throws before any field is
        /// copied.
        /// </summary>
        private static readonly decimal _MaxJiage = 65535.99M;

        protected override Bits入单项目 Convert(Text入单项目 source)
        {
            if (source.单价 > _MaxJiage)
                throw new ParseTextException("菜品的价格不能大于65535.99!");
            return new Bits入单项目
                       {
                           编号 = source.编号,
                           类别编号 = source.类别编号,
                           名称 = source.名称,
                           单价 = source.单价,
                           单位 = source.单位,
                           项目类型 = source.Get项目类型(),
                           助记码 = source.助记码
                       };
        }
    }
}
