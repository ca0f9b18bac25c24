using System;
using System.Linq;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks._7_1_0_1;
using Xunit;

namespace Migrant.Tests
{
    /// <summary>
    /// Version 7.1.0.1 (sauna) as a library: each command from PDA bits through the back office's text
    /// to its bits result, each download item from its table to bits.
    /// </summary>
    public class Version7_1_0_1Tests
    {
        private static readonly byte[] None = new byte[0];

        /// <summary>GB2312 text in a field of n bytes (0-filled).</summary>
        private static byte[] G(string text, int n)
        {
            var field = new byte[n];
            Constants.DefaultEncoding.GetBytes(text).CopyTo(field, 0);
            return field;
        }

        private static byte[] B(params object[] parts)
        {
            // Each non-array part goes through Convert.ToByte, which throws OverflowException
            // above 255, so two-byte numbers are given as two separate bytes, e.g. 0x00, 0x12 for
            // 0012.
            return parts.SelectMany(p => p as byte[] ?? new[] { Convert.ToByte(p) }).ToArray();
        }

        private static string S(string text, int n)
        {
            // PadRight counts characters, not bytes, so S gives the right byte width only for
            // single-byte text; Chinese columns are padded by hand, as with 足浴 plus 10 spaces for
            // a 14-byte field.
            return text.PadRight(n);
        }

        private static string L(params string[] fields)
        {
            return string.Join(" ", fields);
        }

        private static string Text(byte[] bits)
        {
            return Constants.DefaultEncoding.GetString(bits);
        }

        private static byte[] Download(IDownloadItem item, Type bitsType, string content)
        {
            item.Content = content;
            var buffer = new byte[1024];
            // Parse reads the Content set just above, so one item can be reused with new text, as
            // the 入单项目 test does.
            var length = new DynamicArrayConverter(bitsType, 2, 100, 0).ConvertObject2Bits(item.Parse(), 0, buffer);
            return buffer.Take(length).ToArray();
        }

        // 手单号, 服务员编号1..2, 技师编号1..5 as bits (J1 the first 技师) and as text.
        private static readonly byte[] StaffBits = B(G("S1", 12), G("W1", 8), G("", 8), G("J1", 8), G("", 32));
        /// <summary>
        /// The bits hold 12 + 8 + 8 + 8 + 32 = 68 bytes: the 32 zero bytes cover the last four
        /// 8-byte 技师 fields, which show here as four empty 8-wide columns.
        /// </summary>
        private static readonly string StaffText = L(S("S1", 12), S("W1", 8), S("", 8), S("J1", 8), S("", 8), S("", 8), S("", 8), S("", 8));

        [Fact]
        public void 入单_WritesHeaderAndNumbersEachItemAfterThe流水号()
        {
            var office = new FakeBackOffice("01", 3, "1", "0", "入单成功");
            var bits = office.Run(new Command入单 { TextCode = "01", Name = "入单" },
                B(G("H1", 8), 1, G("A1", 8), new byte[] { 0x12, 0x34, 0x56, 0x78 }, 1,
                  new byte[] { 0x12, 0x34, 0xAA, 0xAA }, 0, 2, 50, StaffBits, 1));

            // The header line is followed by one line per item; that line begins with the 4 流水号
            // bytes as 12345678 plus the item number 01. The item code 12 34 AA AA becomes
            // 00001234, with the AA filler dropped and the digits zero-padded on the left. The
            // three bytes 0, 2, 50 become 2.50: a two-byte whole part and one byte of hundredths.
            Assert.Equal(new[]
            {
                L(S("H1", 8), "1", S("A1", 8)),
                L("1234567801", "00001234", "  2.50", StaffText, "1")
            }, office.RequestLines);
            Assert.Equal("入单成功\r", Text(bits));
        }

        [Fact]
        public void 上钟()
        {
            var office = new FakeBackOffice("02", 3, "1", "0", "OK");
            var bits = office.Run(new Command上钟 { TextCode = "02", Name = "上钟" },
                B(G("J1", 8), G("H1", 8), G("A1", 8), 0x00, 0x12, 0, 1, 50));

            // The bytes 0x00, 0x12 become 0012, and 0, 1, 50 become 1.50 right-aligned in six
            // characters.
            Assert.Equal(new[] { L(S("J1", 8), S("H1", 8), S("A1", 8), "0012", "  1.50") }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 退房()
        {
            var office = new FakeBackOffice("03", 3, "1", "0", "OK");
            var bits = office.Run(new Command退房 { TextCode = "03", Name = "退房" }, G("R101", 8));

            Assert.Equal(new[] { S("R101", 8) }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 技师状态查询_ReturnsTheStateAsOneByte()
        {
            var office = new FakeBackOffice("04", 3, "1", "0", "2");
            var bits = office.Run(new Command技师状态查询 { TextCode = "04", Name = "技师状态查询" }, G("J1", 8));

            Assert.Equal(new[] { S("J1", 8) }, office.RequestLines);
            // The answer text 2 comes back as a single byte, which the test expects to equal
            // 技师状态.上钟.
            Assert.Equal(new byte[] { (byte)技师状态.上钟 }, bits);
        }

        [Fact]
        public void 技师查询_PageZeroAsksTheBackOfficeAndReturnsTheFirstPages()
        {
            var office = new FakeBackOffice("05", 3, "张三 空闲");
            // The last input byte is the page asked for; with page zero the command sends the
            // request and returns the first pages.
            var bits = office.Run(new Command技师查询 { TextCode = "05", Name = "技师查询" }, 0x00, 0x12, 0);

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            Assert.Equal(new byte[] { 1, 0, 1, 0, 0 }, bits.Take(5));
            Assert.Equal("张三 空闲", Text(bits.Skip(5).ToArray()).TrimEnd('\0', ' '));
        }

        [Fact]
        public void 包房状态查询()
        {
            var office = new FakeBackOffice("06", 3, "R101 空房");
            var bits = office.Run(new Command包房状态查询 { TextCode = "06", Name = "包房状态查询" }, B(G("R101", 8), 0));

            Assert.Equal(new[] { S("R101", 8) }, office.RequestLines);
            Assert.Equal("R101 空房", Text(bits.Skip(5).ToArray()).TrimEnd('\0', ' '));
        }

        [Fact]
        public void 包房状态汇总_SendsAnEmptyRequest()
        {
            var office = new FakeBackOffice("07", 3, "空房 3");
            var bits = office.Run(new Command包房状态汇总 { TextCode = "07", Name = "包房状态汇总" }, B(G("", 8), 0));

            // An 8-byte field of zeros becomes a request line of one space.
            Assert.Equal(new[] { " " }, office.RequestLines);
            Assert.Equal("空房 3", Text(bits.Skip(5).ToArray()).TrimEnd('\0', ' '));
        }

        [Fact]
        public void 临时入单_Writes赠送FromThe项目类型()
        {
            var office = new FakeBackOffice("08", 3, "1", "0", "OK");
            var bits = office.Run(new Command临时入单 { TextCode = "08", Name = "临时入单" },
                B(G("H1", 8), 0, G("A1", 8), new byte[] { 0x12, 0x34, 0xAA, 0xAA }, new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90 },
                  G("足浴", 14), 0, 1, 0, 0, 88, 0, StaffBits, 1));

            // 足浴 is 4 bytes, so 10 spaces fill its 14-byte column. The triples 0, 1, 0 and 0, 88,
            // 0 become 1.00 and 88.00, and the final input byte 1 is written as the last column.
            Assert.Equal(new[]
            {
                L(S("H1", 8), "0", S("A1", 8), "00001234", "1234567890", "足浴" + new string(' ', 10), "  1.00", "  88.00", StaffText, "1")
            }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 留房()
        {
            var office = new FakeBackOffice("09", 3, "1", "0", "OK");
            var bits = office.Run(new Command留房 { TextCode = "09", Name = "留房" }, B(G("R101", 8), G("H1", 8), 0x02, 0x30));

            // Each of the two bytes is written as its two hex digits: 0x02 as 02 and 0x30 as 30.
            Assert.Equal(new[] { L(S("R101", 8), S("H1", 8), "02", "30") }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        /// <summary>
        /// Seven bytes that each request writes as their hex digits, giving the 14-digit text
        /// 20261211030405.
        /// </summary>
        private static readonly byte[] 时间 = { 0x20, 0x26, 0x12, 0x11, 0x03, 0x04, 0x05 };

        [Fact]
        public void 扫房()
        {
            var office = new FakeBackOffice("10", 3, "1", "0", "OK");
            var bits = office.Run(new Command扫房 { TextCode = "10", Name = "扫房" }, B(G("R101", 8), G("G7", 8), 时间));

            Assert.Equal(new[] { L(S("R101", 8), S("G7", 8), "20261211030405") }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 查房结束()
        {
            var office = new FakeBackOffice("11", 3, "1", "0", "OK");
            var bits = office.Run(new Command查房结束 { TextCode = "11", Name = "查房结束" }, B(G("R101", 8), G("G7", 8), 时间));

            Assert.Equal(new[] { L(S("R101", 8), S("G7", 8), "20261211030405") }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 换房()
        {
            var office = new FakeBackOffice("12", 3, "1", "0", "OK");
            var bits = office.Run(new Command换房 { TextCode = "12", Name = "换房" }, B(G("R101", 8), G("R102", 8), 2));

            // The one-byte count 2 is written right-aligned in three characters.
            Assert.Equal(new[] { L(S("R101", 8), S("R102", 8), "  2") }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 打印账单()
        {
            var office = new FakeBackOffice("13", 3, "1", "0", "OK");
            var bits = office.Run(new Command打印账单 { TextCode = "13", Name = "打印账单" }, G("H1", 8));

            Assert.Equal(new[] { S("H1", 8) }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 转账_WritesTheSourceThenEachTarget()
        {
            var office = new FakeBackOffice("14", 3, "1", "0", "OK");
            var bits = office.Run(new Command转账 { TextCode = "14", Name = "转账" }, B(G("H1", 8), 2, G("H2", 8), G("H3", 8)));

            // A count byte of 2 precedes the two target fields; it is not written, and each field
            // goes on its own line after the source.
            Assert.Equal(new[] { S("H1", 8), S("H2", 8), S("H3", 8) }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 开房_WritesTheRoomThenEach手牌()
        {
            var office = new FakeBackOffice("15", 3, "1", "0", "OK");
            var bits = office.Run(new Command开房 { TextCode = "15", Name = "开房" }, B(G("R101", 8), 1, 0, 90, 1, G("H1", 8)));

            // The byte 1 becomes "  1" and the pair 0, 90 becomes " 90". The next 1 counts the 手牌
            // fields, and each of them is written on its own line.
            Assert.Equal(new[] { L(S("R101", 8), "  1", " 90"), S("H1", 8) }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 修改上传_WritesEachItemWithItsCodeOrNameMark()
        {
            var office = new FakeBackOffice("16", 3, "1", "0", "OK");
            var bits = office.Run(new Command修改上传 { TextCode = "16", Name = "修改上传" },
                B(G("H1", 8), 1, G("A1", 8), 2,
                  new byte[] { 0x12, 0x34, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA }, new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90 }, 0, 1, 0, StaffBits, 0,
                  G("足浴", 14), new byte[] { 0x12, 0x34, 0x56, 0x78, 0x91 }, 0, 2, 0, StaffBits, 1));

            // The 1 or 0 mark has no byte of its own in the input. The first item's 14-byte field
            // holds 12 34 and AA filler and is written as 1 with 1234. The second holds the text
            // 足浴 and is written as 0 with the name.
            Assert.Equal(new[]
            {
                L(S("H1", 8), "1", S("A1", 8)),
                L("1", S("1234", 14), "1234567890", "  1.00", StaffText, "0"),
                L("0", "足浴" + new string(' ', 10), "1234567891", "  2.00", StaffText, "1")
            }, office.RequestLines);
            Assert.Equal("OK\r", Text(bits));
        }

        [Fact]
        public void 已点项目查询_ReturnsThePlaceAndTheItems()
        {
            var office = new FakeBackOffice("17", 3, "1", "0", L("1", S("A1", 8)),
                L("1", S("1234", 14), "1234567890", "  1.00", StaffText, "1"),
                L("0", "足浴" + new string(' ', 10), "1234567891", "  2.00", StaffText, "0"));
            var bits = office.Run(new Command已点项目查询 { TextCode = "17", Name = "已点项目查询" }, G("H1", 8));

            Assert.Equal(new[] { S("H1", 8) }, office.RequestLines);
            // The reverse direction: the first answer line gives the place and the rest the items.
            // The result starts with four zero bytes, then the place fields and the item count 2.
            // Each item follows in the same byte layout 修改上传 reads, with 1234 turned back into 12
            // 34 plus AA filler.
            Assert.Equal(B(0, 0, 0, 0, 1, G("A1", 8), 2,
                new byte[] { 0x12, 0x34, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA, 0xAA }, new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90 }, 0, 1, 0, StaffBits, 1,
                G("足浴", 14), new byte[] { 0x12, 0x34, 0x56, 0x78, 0x91 }, 0, 2, 0, StaffBits, 0), bits);
        }

        [Fact]
        public void Download包房信息()
        {
            var bits = Download(new Download包房信息(), typeof(Bits包房信息),
                S("R101", 8) + "0012" + " 3" + "豪华间" + "    " + "1234567890123456");

            // " 3" becomes the two bytes 0, 3. 豪华间 with four spaces fills a 10-byte name, and the
            // 16-digit text is packed two digits per byte into 8 bytes.
            Assert.Equal(B(0, 1, G("R101", 8), 0x00, 0x12, 0, 3, G("豪华间", 10),
                new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0x12, 0x34, 0x56 }), bits);
        }

        [Fact]
        public void Download地点()
        {
            // Rows are split at \r\n, and the last row is read even without a line break.
            var bits = Download(new Download地点(), typeof(Bits地点), S("A1", 8) + "大厅" + "\r\n" + S("A2", 8) + "二楼");

            Assert.Equal(B(0, 2, G("A1", 8), G("大厅", 10), G("A2", 8), G("二楼", 10)), bits);
        }

        [Fact]
        public void Download客户手牌()
        {
            var bits = Download(new Download客户手牌(), typeof(Bits客户手牌), S("H1", 8) + S("一号", 8) + "1234567890123456");

            // The two zero bytes that end the entry have no column in the text.
            Assert.Equal(B(0, 1, G("H1", 8), G("一号", 10), new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0x12, 0x34, 0x56 }, 0, 0), bits);
        }

        [Fact]
        public void Download入单项目_CombinesTheMarksAndRefusesTooHighAPrice()
        {
            var item = new Download入单项目();
            var bits = Download(item, typeof(Bits入单项目), "00001234" + "0012" + "足浴" + new string(' ', 16) + "   88.00" + "位  " + "100" + "zy");

            // The price 88.00 becomes 0, 88, 0, and the mark digits 100 become the single flag
            // 可修改数量.
            Assert.Equal(B(0, 1, new byte[] { 0x00, 0x00, 0x12, 0x34 }, 0x00, 0x12, G("足浴", 20), 0, 88, 0, G("位", 4),
                (byte)项目类型.可修改数量, G("zy", 10)), bits);

            // Byte 35 is the marks byte: 2 count bytes + 4 + 2 + 20 + 3 + 4 bytes of earlier
            // fields. The digits 011 set 服务员项目 and 技师项目 but not 可修改数量.
            var marks = (项目类型)Download(item, typeof(Bits入单项目), "00001234" + "0012" + "足浴" + new string(' ', 16) + "   88.00" + "位  " + "011" + "zy")[35];
            Assert.Equal(new[] { false, true, true }, new[] { 项目类型.可修改数量, 项目类型.服务员项目, 项目类型.技师项目 }.Select(f => marks.HasFlag(f)));

            // 65536 does not fit the two-byte whole part, whose largest value is 65535, so Parse
            // throws ParseTextException.
            item.Content = "00001234" + "0012" + "足浴" + new string(' ', 16) + "65536.00" + "位  " + "100" + "zy";
            Assert.Throws<ParseTextException>(() => item.Parse());
        }
    }
}
