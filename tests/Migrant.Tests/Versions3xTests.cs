using System;
using System.Collections.Generic;
using System.Linq;
using Migrant.BitsConverter.Converters;
using Xunit;

namespace Migrant.Tests
{
    /// <summary>
    /// The Command and Download classes of versions 3.1 … 3.20.0.3, each called as a library class:
    /// PDA bits → text request → answer text → bits result, or table text → bits.
    /// </summary>
    public class Versions3xTests
    {
        /// <summary>Hex bytes ("12AAAAAA 00*6": "*n" repeats the token) and GB2312 texts padded with zeros to a length.</summary>
        private static byte[] Bytes(params object[] parts)
        {
            // Any part that is not a byte[] is cast to string, so other types throw; empty tokens
            // left by double spaces are dropped.
            return parts.SelectMany(part => part as byte[] ?? ((string)part).Split(' ').Where(t => t.Length > 0).SelectMany(Token)).ToArray();
        }

        private static IEnumerable<byte> Token(string token)
        {
            var p = token.Split('*');
            // Only p[0].Length / 2 digit pairs are read, so an odd last digit is ignored; "AA*10"
            // yields ten 0xAA bytes and "00001234" four bytes.
            var bytes = Enumerable.Range(0, p[0].Length / 2).Select(i => Convert.ToByte(p[0].Substring(i * 2, 2), 16));
            return Enumerable.Repeat(bytes, p.Length > 1 ? int.Parse(p[1]) : 1).SelectMany(b => b);
        }

        private static byte[] Gb(string text, int length)
        {
            return Constants.DefaultEncoding.GetBytes(text).Concat(new byte[length]).Take(length).ToArray();
        }

        private static string Sp(string text, int length)
        {
            // Pads by GB2312 byte count, so 太咸 (4 bytes) at length 24 gets 20 spaces; text longer
            // than length gives a negative count and new string throws.
            return text + new string(' ', length - Constants.DefaultEncoding.GetByteCount(text));
        }

        private static string Text(params string[] lines)
        {
            return string.Concat(lines.Select(l => l + "\r\n"));
        }

        private static byte[] ToBits(object items, Type type, int count)
        {
            var converter = new DynamicArrayConverter(type, 2, count, 0);
            var buffer = new byte[4096];
            return buffer.Take(converter.ConvertObject2Bits(items, 0, buffer)).ToArray();
        }

        // ---------------------------------------------------------------- 3.1

        [Fact]
        public void V3_1_退菜_SendsTheOneDishWithApprovalAndOrderNumber()
        {
            var command = new Blocks._3_1.Command退菜 { TextCode = "04", Name = "退菜" };
            var office = new FakeBackOffice("04", 3, "1", "0", "退菜成功");
            var result = office.Run(command, Bytes("12AAAAAA 00001234 3AAA 1001AAAA 8888AAAA 00*31",
                "01 1001AAAA AA*10 000132 00*4", Gb("太咸", 24), "01 00*3"));

            // 12AAAAAA and 3AAA become 0012 and 0003, so AA digits are filler and the remaining
            // digits are zero-padded on the left. 000132 becomes 1.50, and the 流水号 00001234 is
            // written last with 00 appended.
            Assert.Equal(new[] { "0012 00001001   1.50 0003 1001     8888     1 0 " + Sp("太咸", 24) + " 0000123400" }, office.RequestLines);
            Assert.Equal("退菜成功\r", Constants.DefaultEncoding.GetString(result));
            // With the dish block replaced by one 00 byte, Run throws RespondErrorException
            // instead of returning a result.
            Assert.Throws<RespondErrorException>(() => office.Run(command, Bytes("12AAAAAA 00001234 3AAA 1001AAAA 8888AAAA 00*31 00")));
        }

        [Fact]
        public void V3_1_点菜_WritesHeaderAndItemsWithSixDigit套餐号And价格标记()
        {
            var command = new Blocks._3_1.Command点菜 { TextCode = "02", Name = "点菜" };
            var office = new FakeBackOffice("02", 3, "1", "0", "点菜成功");
            var result = office.Run(command, Bytes("12AAAAAA 00001234 3AAA AAAA 7AAA 5A AA*23 02 00 000000 00*6",
                "01 1001AAAA 000200 000000 000000 1A 00 AAAA AAAA", Gb("加辣", 24), "123456 01 00 02"));

            // A 24-byte field holding 5A and AA filler is written as the digits 0005 in a 24-wide
            // column. 000200 becomes 2.00, and the 123456 bytes give the six-digit 套餐号.
            Assert.Equal(new[]
            {
                "0012 0003      0007 1 " + Sp("0005", 24) + " 2 0     0.00  0",
                "0000123401 00001001   2.00   0.00     0.00 123456 01   0           0 " + Sp("加辣", 24) + " 1 0 2"
            }, office.RequestLines);
            Assert.Equal("点菜成功\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_1_Download套餐明细_GroupsAlternativesAndFillsThe套餐()
        {
            var item = new Blocks._3_1.Download套餐明细
            {
                Content = Text("00000100001001  1.00001", "00000100001002  2.00101", "00000100001003  1.00002")
            };
            var details = (Blocks._3_1.Bits套餐明细[])item.Parse();
            var 套餐 = new Blocks._3_1.Bits套餐 { 编号 = new Code("00009901") };
            套餐.SetTrueCode(new Code("000001"));
            item.ParseAgain(new Dictionary<string, object> { { "套餐", new[] { 套餐 } } });

            var first = details.Single(d => d.编号.Text == "00000101");
            // The detail code 00000101 joins the 套餐 true code 000001 with group 01. The first
            // detail takes 00001002 and 2.00 from the row whose digit before the group is 1, and
            // it lists both rows of the group as alternatives.
            Assert.Equal(new object[] { "00001002", 2m, 2, "00001001", 1m, "00001002", 2m },
                new object[] { first.换项菜品编号.Text, first.数量, first.换项数量, first.换项菜品编号00.Text, first.数量00, first.换项菜品编号01.Text, first.数量01 });
            Assert.Equal(new object[] { 2, "00000101", "00000102", "" },
                new object[] { 套餐.明细数量, 套餐.明细编号01.Text, 套餐.明细编号02.Text, 套餐.明细编号03.Text });
            // The first 26 bytes are 2 count bytes, then 4 for the code, 4 + 2 for the main dish
            // and amount (0200 being 2.00), 2 for the count, and 4 + 2 for each of the two
            // alternatives.
            Assert.Equal(Bytes("0002 00000101 00001002 0200 0002 00001001 0100 00001002 0200"),
                ToBits(details, typeof(Blocks._3_1.Bits套餐明细), 1000).Take(26));
        }

        // ---------------------------------------------------------------- 3.2

        [Fact]
        public void V3_2_点菜_Takes3_2起菜标记AndWrites菜品名称And单位Columns()
        {
            var command = new Blocks._3_2.Command点菜 { TextCode = "02", Name = "点菜" };
            var office = new FakeBackOffice("02", 3, "1", "0", "点菜成功");
            var result = office.Run(command, Bytes("12AAAAAA 00001234 3AAA AAAA AAAA", Gb("靠窗", 24), "04 01 000C32 00*6",
                "01 1001AAAA 000100 000000 000000 2A 02 1AAA AAAA 3A AA*23 123456 04 01 01"));

            // 000C32 becomes 12.50, since 0x0C is 12 and 0x32 is 50; the item's 3A field is
            // written as 0003 in a 24-wide column.
            Assert.Equal(new[]
            {
                "0012 0003           0 " + Sp("靠窗", 24) + " 4 1    12.50",
                "0000123401 00001001   1.00   0.00     0.00 123456 02   2 0001      1 " + Sp("0003", 24) + " 4 1 1 " + new string(' ', 14) + "     "
            }, office.RequestLines);
            Assert.Equal("点菜成功\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_2_退菜_SendsEachDishBy流水号()
        {
            var command = new Blocks._3_2.Command退菜 { TextCode = "04", Name = "退菜" };
            var office = new FakeBackOffice("04", 3, "1", "0", "退菜成功");
            var result = office.Run(command, Bytes("12AAAAAA 00*4 3AAA 1001AAAA 8888AAAA 02",
                "0000123401", Gb("鱼香肉丝", 14), "000100 2A AA*23",
                "0000123402 1002AAAA AA*10 000200", Gb("太咸", 24)));

            // The header is followed by one line per dish. The first dish's 14-byte field holds
            // the text 鱼香肉丝, while the second holds 1002AAAA and AA filler, written as 1002; both
            // go into the same space-padded column.
            Assert.Equal(new[]
            {
                "0012 0003 1001     8888    ",
                "0000123401 " + Sp("鱼香肉丝", 14) + "   1.00 1 " + Sp("0002", 24),
                "0000123402 " + Sp("1002", 14) + "   2.00 0 " + Sp("太咸", 24)
            }, office.RequestLines);
            Assert.Equal("退菜成功\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_2_催菜_SendsThe流水号OfTheDish()
        {
            var command = new Blocks._3_2.Command催菜 { TextCode = "03", Name = "催菜" };
            var office = new FakeBackOffice("03", 3, "1", "0", "已催");
            var result = office.Run(command, Bytes("12AAAAAA 1001AAAA 000100 0000123401"));

            // The 10-digit 流水号 bytes are written as their digits, after the dish code and 1.00.
            Assert.Equal(new[] { "0012 00001001   1.00 0000123401" }, office.RequestLines);
            Assert.Equal("已催\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_2_点临时菜_UsesThe3_0Layouts()
        {
            var command = new Blocks._3_2.Command点临时菜 { TextCode = "05", Name = "点临时菜" };
            var office = new FakeBackOffice("05", 3, "1", "0", "OK");
            var result = office.Run(command, Bytes("12AAAAAA 00001234 3AAA 9999AAAA", Gb("时蔬", 14), "001200 000200", Gb("份", 4),
                Gb("少盐", 24), "01 01"));

            // As in 7.0, the 流水号 00001234 is written last with 00 appended. The input's 001200
            // (0x12 is 18, so 18.00) is written after 000200 (2.00).
            Assert.Equal(new[] { "0012 00009999 " + Sp("时蔬", 14) + " 0003   2.00   18.00 " + Sp("份", 4) + " 0 " + Sp("少盐", 24) + " 1 1 0000123400" },
                office.RequestLines);
            Assert.Equal("OK\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_2_已点菜品菜类查询_ReturnsTheCategoriesOfTheTable()
        {
            var command = new Blocks._3_2.Command已点菜品菜类查询 { TextCode = "06", Name = "已点菜品菜类查询" };
            var office = new FakeBackOffice("06", 3, "1", "0", "0101", "0102");
            var result = office.Run(command, Bytes("12AAAAAA 0001"));

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            // Each answer line becomes a two-byte code (0101 → 01 01), after a header whose last
            // byte counts the two lines.
            Assert.Equal(Bytes("0002 0001 02 0101 0102"), result);
        }

        [Fact]
        public void V3_2_Download菜品引用_WritesTheDishCodes()
        {
            var item = new Blocks._3_2.Download菜品引用 { Content = Text("00001001", "00001002") };
            // Two count bytes, then each 8-digit code packed two digits per byte into four bytes.
            Assert.Equal(Bytes("0002 00001001 00001002"), ToBits(item.Parse(), typeof(Blocks._3_2.Bits菜品引用), 1000));
        }

        // ---------------------------------------------------------------- 3.4.0.2, 3.20

        [Fact]
        public void V3_4_0_2_Download做法_Writes做法WithSurcharge()
        {
            var item = new Blocks._3_4_0_2.Download做法 { Content = Text("0001" + Sp("加辣", 20) + "    1.50" + Sp("jl", 10)) };
            // The surcharge 1.50 becomes 000132, as in the commands, and the mnemonic jl is stored
            // as its ASCII bytes 6A 6C, zero-filled to 10.
            Assert.Equal(Bytes("0001 0001", Gb("加辣", 20), "6A6C 00*8 000132 00"),
                ToBits(item.Parse(), typeof(Blocks._3_0.Bits做法), 1000));
        }

        [Fact]
        public void V3_20_Download做法_Writes说明As做法()
        {
            var item = new Blocks._3_20.Download做法 { Content = Text("0002" + Sp("免葱", 20) + "    0.00" + Sp("mc", 10)) };
            Assert.Equal(Bytes("0001 0002", Gb("免葱", 20), "6D63 00*8 000000 00"),
                ToBits(item.Parse(), typeof(Blocks._3_0.Bits做法), 1000));
        }

        // ---------------------------------------------------------------- 3.8.0.1, 3.10, 3.13.0.1, 3.16.0.1

        [Fact]
        public void V3_8_0_1_点菜_Writes手单号服务员And技师()
        {
            var command = new Blocks._3_8_0_1.Command点菜 { TextCode = "02", Name = "点菜" };
            var office = new FakeBackOffice("02", 3, "1", "0", "点菜成功");
            var result = office.Run(command, Bytes("12AAAAAA 00001234 3AAA AAAA AAAA AA*24 01 00 000000 00*6",
                "01 1001AAAA 000100 000000 000000 1A 00", Gb("A001", 12), "000012 000034 00*10 AA 01 01"));

            Assert.Equal(new[]
            {
                "0012 0003           1 " + Sp("", 24) + " 1 0     0.00  0",
                "0000123401 00001001   1.00   0.00     0.00    01   0 " + Sp("A001", 12) + " 000012 000034 1 1"
            }, office.RequestLines);
            Assert.Equal("点菜成功\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_10_会员Query_PagesTheAnswerText()
        {
            var command = new Blocks._3_10.Command会员Query { TextCode = "07", Name = "会员Query" };
            var office = new FakeBackOffice("07", 3, "张三 VIP 1380000");
            var result = office.Run(command, Bytes(Gb("138", 20), "00"));

            Assert.Equal(new[] { Sp("138", 20) }, office.RequestLines);
            // 张三 VIP 1380000 is 16 GB2312 bytes, so Sp adds 8 spaces to make a 24-byte line, which
            // the page then zero-fills to 1200 bytes after the five-byte header.
            Assert.Equal(Bytes("01 00 01 0000", Gb(Sp("张三 VIP 1380000", 24), 1200)), result);
        }

        [Fact]
        public void V3_13_0_1_注销_SendsTheDeviceNumber()
        {
            var command = new Blocks._3_13_0_1.Command注销 { TextCode = "08", Name = "注销" };
            var office = new FakeBackOffice("08", 3, "1", "0", "再见");
            var result = office.Run(command, Bytes("0000000003 1001 8888AAAA", Gb("", 10)));

            // Only the number 0000000003 from the front of the input reaches the request.
            Assert.Equal(new[] { "0000000003" }, office.RequestLines);
            Assert.Equal("再见\r", Constants.DefaultEncoding.GetString(result));
        }

        [Fact]
        public void V3_16_0_1_点菜_WritesFiveNotesNameAndUnit()
        {
            var command = new Blocks._3_16_0_1.Command点菜 { TextCode = "02", Name = "点菜" };
            var office = new FakeBackOffice("02", 3, "1", "0", "点菜成功");
            var result = office.Run(command, Bytes("12AAAAAA 00001234 3AAA AAAA AAAA AA*24 03 00 000000 00*6",
                "01 1001AAAA 000100 000000 000000 1A 00 1AAA 2AAA 3AAA 4AAA", Gb("打包", 24), "AAAAAA 02 00 01",
                Gb("宫保鸡丁", 14), Gb("份", 4)));

            // The four notes 1AAA…4AAA become 0001…0004, and the dish name and unit are appended
            // at the end of the line in 14- and 4-byte columns.
            Assert.Equal(new[]
            {
                "0012 0003           1 " + Sp("", 24) + " 3 0     0.00",
                "0000123401 00001001   1.00   0.00     0.00        01   0 0001 0002 0003 0004 0 " + Sp("打包", 24) + " 2 0 1 "
                + Sp("宫保鸡丁", 14) + " " + Sp("份", 4)
            }, office.RequestLines);
            Assert.Equal("点菜成功\r", Constants.DefaultEncoding.GetString(result));
        }

        // ---------------------------------------------------------------- 3.20.0.2, 3.20.0.3

        [Fact]
        public void V3_20_0_2_Download套餐_Numbers套餐From9900AndKeepsTheTrueCode()
        {
            var item = new Blocks._3_20_0_2.Download套餐 { Content = Text("01" + Sp("商务套餐", 20) + "  188.00" + "0003") };
            var 套餐 = Assert.Single((Blocks._3_20_0_2.Bits套餐[])item.Parse());

            // The bits carry the code 9901 while GetTrueCode still returns the table's 01, which
            // the detail rows use for matching.
            Assert.Equal("01", 套餐.GetTrueCode().Text);
            var bits = ToBits(new[] { 套餐 }, typeof(Blocks._3_20_0_2.Bits套餐), 100);
            // 188.00 appears as 00 BC (0xBC is 188), and the table's last column 0003 ends the
            // entry.
            Assert.Equal(Bytes("0001 9901", Gb("商务套餐", 20), "00BC0000 0000 0000*20 0003"), bits);
        }

        [Fact]
        public void V3_20_0_2_Download套餐类别_WritesCodeAndName()
        {
            var item = new Blocks._3_20_0_2.Download套餐类别 { Content = Text("0003" + Sp("海鲜", 10)) };
            Assert.Equal(Bytes("0001 0003", Gb("海鲜", 10)), ToBits(item.Parse(), typeof(Blocks._3_20_0_2.Bits套餐类别), 100));
        }

        [Fact]
        public void V3_20_0_2_Download套餐明细_FillsThe套餐OfTheSameDownload()
        {
            var 套餐item = new Blocks._3_20_0_2.Download套餐 { Content = Text("01" + Sp("商务套餐", 20) + "  188.00" + "0003") };
            var item = new Blocks._3_20_0_2.Download套餐明细 { Content = Text("0100001001  1.00001", "0100001002  1.00002") };
            var 套餐s = (Blocks._3_20_0_2.Bits套餐[])套餐item.Parse();
            var details = (Blocks._3_20_0_2.Bits套餐明细[])item.Parse();
            // The 套餐 array from one item is handed to the other item's ParseAgain, so 套餐 and 明细
            // downloads are linked only through this call.
            item.ParseAgain(new Dictionary<string, object> { { "套餐", 套餐s } });

            // The codes are sorted before comparing, so the test does not rely on the order of the
            // details.
            Assert.Equal(new[] { "0101", "0102" }, details.Select(d => d.编号.Text).OrderBy(c => c));
            Assert.Equal(new object[] { 2, "0101", "0102" }, new object[] { 套餐s[0].明细数量, 套餐s[0].明细编号01.Text, 套餐s[0].明细编号02.Text });
        }

        [Fact]
        public void V3_20_0_3_Download套餐明细_MarksTheTransferableGroup()
        {
            var item = new Blocks._3_20_0_3.Download套餐明细 { Content = Text("0100001001  1.000001", "0100001002  1.000102", "0100001003  2.000102") };
            var details = (Blocks._3_20_0_2.Bits套餐明细[])item.Parse();
            var 套餐 = new Blocks._3_20_0_3.Bits套餐 { 编号 = new Code("9901"), 名称 = "商务套餐" };
            套餐.SetTrueCode(new Code("01"));
            item.ParseAgain(new Dictionary<string, object> { { "套餐", new[] { 套餐 } } });

            Assert.Equal(2, details.Length);
            // Rows 2 and 3 share group 02, and the test expects the 套餐 to come out with 转移标记 1,
            // which is also the last byte of its bits.
            Assert.Equal(new object[] { 2, "0101", "0102", 1 }, new object[] { 套餐.明细数量, 套餐.明细编号01.Text, 套餐.明细编号02.Text, 套餐.转移标记 });
            Assert.Equal(1, ToBits(new[] { 套餐 }, typeof(Blocks._3_20_0_3.Bits套餐), 100).Last());
        }
    }
}
