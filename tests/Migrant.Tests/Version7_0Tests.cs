using System;
using System.Collections.Generic;
using System.Linq;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks._7_0;
using Xunit;
using Bits菜品 = Migrant.Blocks._3_0.Bits菜品;
using Bits套餐 = Migrant.Blocks._3_20_0_2.Bits套餐;

namespace Migrant.Tests
{
    /// <summary>
    /// Versions 7.0 and 7.2.0.1 as library classes: bits arguments → text request, answer → bits result;
    /// table text → bits.
    /// </summary>
    public class Version7_0Tests
    {
        private static byte[] Bytes(params object[] parts)
        {
            var result = new List<byte>();
            foreach (var part in parts)
            {
                // A string adds its GB2312 bytes and an int adds that many zero bytes, not the
                // number itself; any other part must be a byte[] or the cast throws.
                if (part is string text) result.AddRange(Constants.DefaultEncoding.GetBytes(text));
                else if (part is int count) result.AddRange(new byte[count]);
                else result.AddRange((byte[])part);
            }
            return result.ToArray();
        }

        private static byte[] Hex(string hex)
        {
            return hex.Split(' ').Select(h => System.Convert.ToByte(h, 16)).ToArray();
        }

        [Fact]
        public void 点菜WritesHeaderAndItemsWith手单号服务员技师()
        {
            var command = new Command点菜 { TextCode = "02", Name = "点菜" };
            var office = new FakeBackOffice("02", 3, "1", "0", "下单成功");
            var pda = Bytes(Hex("00 12 AA AA 12 34 56 78 00 07 AA AA AA AA"), "不辣", 20, Hex("01 00 00 00 00"), 6,
                Hex("01 00 00 12 34 00 02 00 00 00 00 00 00 00 AA 00"), "A12", 9, Hex("00 00 05 00 00 09"), 10,
                Hex("AA 00 00"));

            var bits = office.Run(command, pda);

            // The first line is the order header and the second the one dish, which starts with
            // the 流水号 bytes 12 34 56 78 as text followed by 01.
            Assert.Equal(new[]
            {
                "0012 0007           0 不辣                     1 0     0.00  0",
                "1234567801 00001234   2.00   0.00     0.00         0 A12          000005 000009 0 0"
            }, office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("下单成功\r"), bits);
        }

        [Fact]
        public void 催菜Writes菜品号AsMixedCode()
        {
            var command = new Command催菜 { TextCode = "03", Name = "催菜" };
            var office = new FakeBackOffice("03", 3, "1", "0", "已催");

            var bits = office.Run(command, Bytes(Hex("00 12 AA AA"), "A101", 4, Hex("00 02 00")));

            // The 4-byte A101 field, zero-filled in the input, is written as an 8-wide
            // space-padded text, and the bytes 00 02 00 become 2.00.
            Assert.Equal(new[] { "0012 A101       2.00" }, office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("已催\r"), bits);
        }

        [Fact]
        public void 点临时菜Writes菜品号AndAppends00To流水号()
        {
            var command = new Command点临时菜 { TextCode = "04", Name = "点临时菜" };
            var office = new FakeBackOffice("04", 3, "1", "0", "OK");
            var pda = Bytes(Hex("00 12 AA AA 12 34 56 78 00 07"), "T1", 6, "炒青菜", 8, Hex("00 0C 32 00 01 00"),
                "份", 2, "少盐", 20, Hex("02 01"));

            var bits = office.Run(command, pda);

            // Unlike 点菜, the 流水号 12 34 56 78 is written at the end of the line with 00 appended,
            // as 1234567800.
            Assert.Equal(new[] { "0012 T1       炒青菜         0007   1.00   12.50 份   0 少盐                     2 1 1234567800" },
                office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("OK\r"), bits);
        }

        [Fact]
        public void 重量确认下载ReturnsPageOf7_0Items()
        {
            var command = new Command重量确认下载 { TextCode = "05", Name = "重量确认下载" };
            var office = new FakeBackOffice("05", 3, "1", "0",
                "1234567801 A101       1.50   0.00 0001      1 0003                     2 0");

            var bits = office.Run(command, Hex("00 12 AA AA 00 01"));

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            // The answer's 1.50 comes back as 00 01 32: two bytes of whole part and one of
            // hundredths, 0x32 being 50. Its blank text column comes back as 22 bytes of 0xAA
            // rather than zeros.
            Assert.Equal(Bytes(Hex("00 01 00 01 01 12 34 56 78 01"), "A101", 4, Hex("00 01 32 00 00 00 00 01 AA AA 00 03"),
                Enumerable.Repeat((byte)0xAA, 22).ToArray(), Hex("02 00")), bits);
        }

        [Fact]
        public void 按菜品勾挑下载ReturnsPageOfItems()
        {
            var command = new Command按菜品勾挑下载 { TextCode = "06", Name = "按菜品勾挑下载" };
            var office = new FakeBackOffice("06", 3, "1", "0", "1234567801 A101-大份        1.00");

            var bits = office.Run(command, Hex("00 12 AA AA 00 01"));

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            Assert.Equal(Bytes(Hex("00 01 00 01 01 12 34 56 78 01"), "A101-大份", 5, Hex("00 01 00")), bits);
        }

        [Fact]
        public void 重量确认下载RejectsQuantityOver999_99()
        {
            var command = new Command重量确认下载 { TextCode = "05", Name = "重量确认下载" };
            var office = new FakeBackOffice("05", 3, "1", "0",
                "1234567801 A101     1000.0   0.00 0001      1 0003                     2 0");

            // 1000.0 is above the 999.99 the test name allows, so parsing the answer throws
            // ParseTextException instead of returning bits.
            Assert.Throws<ParseTextException>(() => office.Run(command, Hex("00 12 AA AA 00 01")));
        }

        [Theory]
        [InlineData(typeof(Download菜品))]
        [InlineData(typeof(Migrant.Blocks._7_2_0_1.Download菜品))]
        public void Download菜品Collects做法AndFlags(Type type)
        {
            var item = (DownloadItem<Bits菜品, Migrant.Blocks._3_0.Text菜品>)Activator.CreateInstance(type);
            item.Content = "000012340001鱼香肉丝" + new string(' ', 12) + "   12.50份  斤  1001" + "0001    0002" + new string(' ', 48) + "yxrs\r\n";

            var dishes = (Bits菜品[])item.Parse();

            var dish = Assert.Single(dishes);
            Assert.Equal("00001234", dish.编号.Text);
            Assert.Equal(12.50m, dish.单价);
            Assert.Equal("斤", dish.重量单位);
            Assert.Equal(Migrant.Blocks._3_0.Enum菜品标记.有辅助单位 | Migrant.Blocks._3_0.Enum菜品标记.确认重量, dish.菜品标记);
            Assert.Equal(2, dish.做法数量);
            Assert.Equal(new[] { "0001", "0002" }, new[] { dish.做法[0].编号.Text, dish.做法[1].编号.Text });
            // Slots after the last 做法 stay null, while 做法数量 counts only the filled ones.
            Assert.Null(dish.做法[2]);
            var buffer = new byte[200];
            // Two count bytes plus one 84-byte 菜品 entry.
            Assert.Equal(2 + 84, new DynamicArrayConverter(typeof(Bits菜品), 2, 10, 0).ConvertObject2Bits(dishes, 0, buffer));
        }

        [Fact]
        public void Download餐台ConvertsTableWith卡号()
        {
            var item = new Download餐台 { Content = "0012大厅一号    12345678\r\n" };

            var buffer = new byte[100];
            var length = new DynamicArrayConverter(typeof(Bits餐台), 2, 10, 0).ConvertObject2Bits(item.Parse(), 0, buffer);

            // The 卡号 text 12345678 is written as the six-byte big-endian number 00 00 00 BC 61 4E
            // (0xBC614E is 12345678). It follows the 8-byte name 大厅一号, which is zero-filled to 10
            // bytes.
            Assert.Equal(Bytes(Hex("00 01 00 12"), "大厅一号", 2, Hex("00 00 00 BC 61 4E")), buffer.Take(length).ToArray());
        }

        [Fact]
        public void Download技师ConvertsTableWith卡号()
        {
            var item = new Download技师 { Content = "T01     张三         1234567\r\n" };

            var buffer = new byte[100];
            var length = new DynamicArrayConverter(typeof(Bits技师), 2, 10, 0).ConvertObject2Bits(item.Parse(), 0, buffer);

            // In the same way, 1234567 becomes 00 00 00 12 D6 87 (0x12D687), after T01 in 8 bytes
            // and 张三 in 10.
            Assert.Equal(Bytes(Hex("00 01"), "T01", 5, "张三", 6, Hex("00 00 00 12 D6 87")), buffer.Take(length).ToArray());
        }

        [Fact]
        public void Download套餐明细GroupsBy菜组AndFills套餐()
        {
            var item = new Download套餐明细
            {
                Content = "01A101      1.00001\r\n01A102      2.00101\r\n01B201      1.00102\r\n"
            };
            var 套餐 = new Bits套餐();
            // Each detail row begins with 01, the true code set here; ParseAgain matches 套餐
            // objects by this code, and a 套餐 coded 02 finds no rows, as the next test shows.
            套餐.SetTrueCode(new Code("01"));

            var details = (Bits套餐明细[])item.Parse();
            // ParseAgain runs after Parse and takes the 套餐 array under the key "套餐"; it fills 明细数量
            // and the 明细编号 fields of those objects.
            item.ParseAgain(new Dictionary<string, object> { { "套餐", new[] { 套餐 } } });

            // The last two digits of a row name its group. Rows 1 and 2 (group 01) merge into
            // detail 0101 with A101 and A102 as alternatives, and row 3 makes 0102. The main
            // 换项菜品编号 and 数量 come from the A102 row, whose digit before the group is 1.
            Assert.Equal(new[] { "0101", "0102" }, details.Select(d => d.编号.Text));
            Assert.Equal("A102", details[0].换项菜品编号.Value);
            Assert.Equal(2.00m, details[0].数量);
            Assert.Equal(2, details[0].换项数量);
            // An unused alternative slot reads as an empty string, not null.
            Assert.Equal(new[] { "A101", "A102", "" }, new[] { details[0].换项菜品编号00.Value, details[0].换项菜品编号01.Value, details[0].换项菜品编号02.Value });
            Assert.Equal(2, 套餐.明细数量);
            Assert.Equal(new[] { "0101", "0102", "" }, new[] { 套餐.明细编号01.Text, 套餐.明细编号02.Text, 套餐.明细编号03.Text });
            var buffer = new byte[500];
            // Two count bytes plus two 214-byte details.
            Assert.Equal(2 + 2 * 214, new DynamicArrayConverter(typeof(Bits套餐明细), 2, 10, 0).ConvertObject2Bits(details, 0, buffer));
        }

        [Fact]
        public void Download套餐明细Rejects套餐Without明细()
        {
            var item = new Download套餐明细 { Content = "01A101      1.00101\r\n" };
            var 套餐 = new Bits套餐();
            套餐.SetTrueCode(new Code("02"));
            item.Parse();

            var error = Assert.Throws<ParseTextException>(() =>
                item.ParseAgain(new Dictionary<string, object> { { "套餐", new[] { 套餐 } } }));
            // The error comes from ParseAgain, not Parse, since only ParseAgain is given the 套餐
            // objects.
            Assert.StartsWith("套餐02必须包含明细!", error.Message);
        }
    }
}
