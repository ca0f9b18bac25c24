/*
 * Converts each downloaded Text菜品 into a Bits菜品 for DownloadItemOne2One. A 单价 above 999999.99 is
 * rejected with ParseTextException. The fifteen 做法编号 fields are packed into a 15-slot array with
 * empty ones skipped, and the filled count becomes 做法数量.
 */
using Migrant.Blocks.Base;
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_2_0_1
{
    public class Download菜品:DownloadItemOne2One<Bits菜品,Text菜品>
    {
        private static readonly decimal _jiage999999_99 = 999999.99m;

        protected override Bits菜品 Convert(Text菜品 source)
        {
            // The bound is inclusive: 999999.99 passes, while 999999.991 throws before any field
            // is copied.
            if (source.单价 > _jiage999999_99) throw new ParseTextException("菜品的价格不能大于999999.99!");
            // Slots at or past the final count stay null.
            var items = new Bits2Bytes编号[15];
            var count = 0;
            // Chained in field order, so non-empty codes fill the array from the front. If only
            // 做法编号2 and 做法编号5 have text, items[0] and items[1] are set and count ends at 2.
            count = AddCode(source.做法编号1.Text, count, items);
            count = AddCode(source.做法编号2.Text, count, items);
            count = AddCode(source.做法编号3.Text, count, items);
            count = AddCode(source.做法编号4.Text, count, items);
            count = AddCode(source.做法编号5.Text, count, items);
            count = AddCode(source.做法编号6.Text, count, items);
            count = AddCode(source.做法编号7.Text, count, items);
            count = AddCode(source.做法编号8.Text, count, items);
            count = AddCode(source.做法编号9.Text, count, items);
            count = AddCode(source.做法编号10.Text, count, items);
            count = AddCode(source.做法编号11.Text, count, items);
            count = AddCode(source.做法编号12.Text, count, items);
            count = AddCode(source.做法编号13.Text, count, items);
            count = AddCode(source.做法编号14.Text, count, items);
            count = AddCode(source.做法编号15.Text, count, items);
            // At most fifteen AddCode calls can each add one, so count never exceeds 15 and the
            // byte cast keeps its value.
            return new Bits菜品
            {
                编号 = source.编号,
                类别编号 = source.类别编号,
                名称 = source.名称,
                单价 = source.单价,
                单位 = source.单位,
                重量单位 = source.辅助单位,
                菜品标记 = source.Get菜品标记(),
                做法数量 = (byte) count,
                做法 = items,
                助记码 = source.助记码
            };
        }

        private static int AddCode(string text, int count, Bits2Bytes编号[] codes)
        {
            // Null or empty text leaves both the array and count unchanged, so gaps in the source
            // fields leave no holes.
            if (string.IsNullOrEmpty(text)) return count;

            codes[count] = new Bits2Bytes编号 {编号 = new Code(text)};
            count++;
            return count;
        }
    }
}
