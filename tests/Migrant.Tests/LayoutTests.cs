/*
 * Checks Migrant's two serialization layers. Parser<T> writes and reads the text records in
 * request and respond files, either as space-separated fields (Free) or as fixed columns
 * (FixedLength). The bit converters write and read the records in PDA memory: BCD codes, decimals,
 * GB2312 text, enums, booleans, static and dynamic arrays, and composite records built from them.
 * Each test either round-trips a value or feeds input that does not fit and expects the exception
 * type for that cause.
 */
using System;
using System.IO;
using System.Linq;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks._3_0;
using Xunit;

namespace Migrant.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Turns each pair of hex digits into a byte after dropping spaces; for example "12 AB"
        /// gives { 0x12, 0xAB }, and an odd last digit is ignored.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        [Fact]
        public void FreeTextWritesAndReadsFieldsSeparatedBySpaces()
        {
            var writer = new StringWriter();
            // Write takes several records and puts each on its own line.
            Parser<CommandHeader>.Free.Write(writer, new CommandHeader { 命令 = "01", 点菜机机号 = new Code(3) },
                new CommandHeader { 命令 = "02", 点菜机机号 = new Code(12) });
            // Line endings may include '\r', so it is removed before comparing; Code(3) and
            // Code(12) are padded to eight digits.
            Assert.Equal("01 00000003\n02 00000012\n", writer.ToString().Replace("\r", ""));

            // ReadAll returns one record per line.
            var all = Parser<CommandHeader>.Free.ReadAll(new StringReader(writer.ToString()));
            Assert.Equal(new[] { "02", "00000012" }, new[] { all[1].命令, all[1].点菜机机号.Text });
            // ReadFirst skips the leading blank line and returns the first record.
            Assert.Equal("01", Parser<CommandHeader>.Free.ReadFirst(new StringReader("\n" + writer)).命令);
        }

        [Fact]
        public void FixedLengthTextReadsOneRecordWithShortLastField()
        {
            // Columns are fixed: "0012", a space, the one-character count 4, then "0003" for the
            // last field.
            var text = Parser<Text开台>.FixedLength.ReadOne(new StringReader("0012 40003\n"));
            Assert.Equal(new Code("0012"), text.台号);
            Assert.Equal(4, text.客人数量);
            Assert.Equal("0003", text.人员编号.Text);

            var writer = new StringWriter();
            // An empty last field is still padded to its full width, so four spaces follow the
            // "4".
            Parser<Text开台>.FixedLength.Write(writer, new Text开台 { 台号 = new Code(12), 客人数量 = 4, 人员编号 = new Code("") });
            Assert.Equal("0012 4    ", writer.ToString().TrimEnd('\r', '\n'));
        }

        [Fact]
        public void TextErrorsNameTheirCause()
        {
            // A line shorter than the record width.
            Assert.Throws<TextLengthException>(() => Parser<Text开台>.FixedLength.ReadAll(new StringReader("0012\n")));
            // ReadOne expects exactly one line and gets two.
            Assert.Throws<TextLinesException>(() => Parser<Text开台>.FixedLength.ReadOne(new StringReader("0012 40003\n0013 20003\n")));
            // Only blank lines, so there is no record to read.
            Assert.Throws<MissingTextException>(() => Parser<CommandHeader>.Free.ReadFirst(new StringReader("\n\n")));
            // 'A' in a digit column cannot be parsed.
            Assert.Throws<ParseText2ObjeceException>(() => Parser<Text开台>.FixedLength.ReadAll(new StringReader("00A2 40003\n")));
            // Code(12345) has five digits and does not fit the four-character column.
            Assert.Throws<ParseObjece2TextException>(() =>
                Parser<Text开台>.FixedLength.Write(new StringWriter(), new Text开台 { 台号 = new Code(12345), 客人数量 = 4, 人员编号 = new Code(3) }));
        }

        [Fact]
        public void CompositeBitsReadAndWriteARealOrder()
        {
            // 台号 12, 流水号 empty, 人员编号 3, 备注1 empty, 备注2 7, 备注3 "加辣" (GB2312), 起菜标记 叫起, 套餐标记, 价格 12.50,
            // 6 reserved bytes, then 1 detail: 菜品号 1001, 数量 2.00, 辅助数量 0, 时价 0, 明细编号 1, 套餐数量 0,
            // 备注1/2 empty, 备注3 code 5, 套餐号 empty, 即起, not free.
            var note = Constants.DefaultEncoding.GetBytes("加辣").Concat(new byte[20]).ToArray();
            // The GB2312 note is followed by zero bytes to fill its field, and the rest is spelled
            // out in hex, field by field, as the comment above describes.
            var bytes = Hex("12AAAAAA AAAAAAAA 3AAA AAAA 7AAA")
                .Concat(note).Concat(Hex("02 01 000C32 000000000000 01"))
                .Concat(Hex("1001AAAA 000200 000000 000000 1A 00 AAAA AAAA 5AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA AA 01 00")).ToArray();

            // Reads the fields of Bits点菜 in order, starting at offset 0.
            var converter = new CompositeItemConverter(typeof(Bits点菜));
            var order = (Bits点菜)converter.ConvertBits2Object(0, bytes);

            Assert.Equal("12", order.台号.Text);
            Assert.False(order.流水号.HasValue);
            Assert.Equal("加辣", order.备注3.GetValueOrDefaultOfT2());
            Assert.Equal(Enum起菜标记.叫起, order.起菜标记);
            Assert.True(order.套餐标记);
            Assert.Equal(12.5m, order.价格);
            var detail = Assert.Single(order.明细项);
            Assert.Equal(new Code("1001"), detail.菜品号);
            Assert.Equal(2m, detail.数量);
            Assert.Equal(new Code("5"), detail.备注3.GetValueOrDefaultOfT1());
            Assert.Equal(Enum起菜标记.即起, detail.起菜标记);

            var written = new byte[bytes.Length];
            // Writing the order as a one-item dynamic array takes exactly one byte more than the
            // record alone, so the array adds a single leading byte.
            Assert.Equal(bytes.Length, new DynamicArrayConverter(typeof(Bits点菜), 1, 1, 0).ConvertObject2Bits(new[] { order }, 0, new byte[bytes.Length + 1]) - 1);
            converter.ConvertObject2Bits(order, 0, written);
            Assert.Equal(bytes.Take(62), written.Take(62));
            Assert.Equal(bytes.Skip(68), written.Skip(68));
        }

        [Fact]
        public void StaticArraysAndSingleBytesKeepTheirPlace()
        {
            // 做法 is a static array that already holds its slots, so element 0 can be set without
            // allocating.
            var dish = new Bits菜品 { 编号 = new Code(7), 名称 = "宫保鸡丁", 单价 = 18m, 单位 = "份", 菜品标记 = Enum菜品标记.临时菜 };
            dish.做法[0] = new Blocks.Base.Bits2Bytes编号 { 编号 = new Code(21) };
            var converter = new CompositeItemConverter(typeof(Bits菜品));
            // Length is the fixed size of the whole record, static array included.
            var bytes = new byte[converter.Length];
            converter.ConvertObject2Bits(dish, 0, bytes);

            var back = (Bits菜品)converter.ConvertBits2Object(0, bytes);
            Assert.Equal("宫保鸡丁", back.名称);
            Assert.Equal("份", back.单位);
            // All 15 slots come back even though only the first was set.
            Assert.Equal(15, back.做法.Length);
            Assert.Equal("21", back.做法[0].编号.Text);
        }

        [Fact]
        public void BitsRulesRejectWhatThePdaCannotHold()
        {
            // BCD: a digit field must be digits, the unused nibbles are 0xA
            var bytes = new byte[4];
            // Worked example: a 4-byte field holds 8 nibbles; "123" fills three and the remaining
            // five are 0xA.
            new BCDCodeConverter(4).ConvertObject2Bits(new Code("123"), 0, bytes);
            Assert.Equal(Hex("123AAAAA"), bytes);
            Assert.Throws<FormatException>(() => new BCDCodeConverter(4).ConvertObject2Bits(new Code("12x"), 0, bytes));
            // Five digits need five nibbles and a 2-byte field has four.
            Assert.Throws<ConvertBytesException>(() => new BCDCodeConverter(2).ConvertObject2Bits(new Code("12345"), 0, bytes));
            // Byte 2 lies outside the 2-byte field and keeps the 0xAA from the earlier write.
            Assert.Equal(0xAA, bytes[2]);

            // decimal: the fraction byte cannot exceed the precision
            Assert.Throws<ConvertBytesException>(() => new DecimalConverter(3, 1, 2).ConvertBits2Object(0, Hex("000164")));

            // arrays: no more items than declared
            var dynamicArray = new DynamicArrayConverter(typeof(Bits点菜明细), 1, 2, 0);
            // Three items are given where at most two are declared.
            Assert.Throws<ConvertBytesException>(() => dynamicArray.ConvertObject2Bits(new Bits点菜明细[3], 0, new byte[200]));
            // A count byte of 3 read back is rejected in the same way.
            Assert.Throws<ConvertBytesException>(() => dynamicArray.ConvertBits2Object(0, Hex("03")));

            // GB2312 text longer than its field, an enum value that is not defined, a byte that is not a boolean
            Assert.Throws<ConvertBytesException>(() => new GB2312Converter(4).ConvertObject2Bits("宫保鸡丁", 0, new byte[4]));
            // 0x09 is not defined in Enum起菜标记; this failure is a FormatException, not a
            // ConvertBytesException.
            Assert.Throws<FormatException>(() => new IntegerEnumConverter(IntegerBtyes._1, typeof(Enum起菜标记)).ConvertBits2Object(0, Hex("09")));
            // 0x02 is not accepted as a boolean byte.
            Assert.Throws<ConvertBytesException>(() => new BooleanConverter().ConvertBits2Object(0, Hex("02")));
        }
    }
}
