using System;
using System.Linq;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks._5_0_0_5;
using Xunit;

namespace Migrant.Tests
{
    /// <summary>Version 5.0.0.5 (guest rooms): its commands and downloads as library classes.</summary>
    public class Version5_0_0_5Tests
    {
        private static byte[] Hex(string hex)
        {
            return hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>GB2312 text filled with 0 to length bytes.</summary>
        private static byte[] Gb(string text, int length)
        {
            var bytes = new byte[length];
            // Text longer than length makes CopyTo throw instead of being cut; shorter text leaves
            // the rest of the field zero.
            Constants.DefaultEncoding.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        private static byte[] Bytes(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        /// <summary>
        /// The request lines show these five bytes as the ten-digit text 0000000012, each byte
        /// written as its two hex digits.
        /// </summary>
        private static readonly byte[] Uid12 = Hex("00 00 00 00 12");

        [Fact]
        public void 登录SendsTheLoginAndAnswersTimeAndHint()
        {
            var office = new FakeBackOffice("01", 3, "1", "0", "欢迎");
            var bits = office.Run(new Command登录 { TextCode = "01", Name = "登录" },
                Bytes(Uid12, Hex("01 01 12 34 56 AA"), Gb("A1", 10)));

            // The 10-byte A1 field leads the request line even though it comes last in the input,
            // and the bytes 01 01 and 12 34 56 come out as the digits 0101 and 123456.
            Assert.Equal(new[] { "A1         0000000012 0101 123456  " }, office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("欢迎\r"), bits.Skip(7).ToArray());
        }

        [Fact]
        public void 查房完毕SendsTheRoomAndAnswersTheHint()
        {
            var office = new FakeBackOffice("02", 3, "1", "0", "OK");
            var bits = office.Run(new Command查房完毕 { TextCode = "02", Name = "查房完毕" },
                Bytes(Uid12, Hex("01 01"), Gb("8101", 5), Gb("少毛巾", 20)));

            Assert.Equal(new[] { "0000000012 0101 8101  少毛巾              " }, office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("OK\r"), bits);
        }

        [Fact]
        public void 设置临时态SendsTheStateAndAnswersTheHint()
        {
            var office = new FakeBackOffice("03", 3, "1", "0", "OK");
            var bits = office.Run(new Command设置临时态 { TextCode = "03", Name = "设置临时态" },
                Bytes(Uid12, Hex("01 01"), Gb("8101", 5), Gb("2", 1), Gb("客人外出", 60)));

            // The 60-byte note is padded by bytes, not characters: 客人外出 takes 8 GB2312 bytes, so
            // 52 spaces fill it to 60.
            Assert.Equal(new[] { "0000000012 0101 8101  2 客人外出" + new string(' ', 52) }, office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("OK\r"), bits);
        }

        [Fact]
        public void 修改房态SendsTheStateAndAnswersTheHint()
        {
            var office = new FakeBackOffice("04", 3, "1", "0", "OK");
            var bits = office.Run(new Command修改房态 { TextCode = "04", Name = "修改房态" },
                Bytes(Uid12, Hex("01 01"), Gb("8101", 5), Gb("V", 1)));

            Assert.Equal(new[] { "0000000012 0101 8101  V" }, office.RequestLines);
            Assert.Equal(Constants.DefaultEncoding.GetBytes("OK\r"), bits);
        }

        [Fact]
        public void 客房查询SendsTheRoomAndAnswersGuestAndStates()
        {
            var office = new FakeBackOffice("05", 3, "1", "0", "张三                 VC 打扫中");
            var bits = office.Run(new Command客房查询 { TextCode = "05", Name = "客房查询" },
                Bytes(Uid12, Gb("8101", 5)));

            Assert.Equal(new[] { "0000000012 8101 " }, office.RequestLines);
            // The answer is read by position, with one space between fields, and each field comes
            // back zero-filled to its width: 张三 (4 bytes) plus 17 spaces covers the 20-byte name
            // and the separator before VC.
            Assert.Equal(Bytes(Gb("张三", 20), Gb("VC", 2), Gb("打扫中", 10)), bits);
        }

        [Fact]
        public void 客房查询RefusedByTheBackOfficeThrowsItsText()
        {
            // With 0 in place of the 1 the other tests give, Run throws
            // RespondErrorFromClientException whose message is the answer text plus \r.
            var office = new FakeBackOffice("05", 3, "0", "0", "无此房间");
            var e = Assert.Throws<RespondErrorFromClientException>(() =>
                office.Run(new Command客房查询 { TextCode = "05", Name = "客房查询" }, Bytes(Uid12, Gb("9999", 5))));
            Assert.Equal("无此房间\r", e.Message);
        }

        [Theory]
        [InlineData(typeof(Command客房详情))]
        [InlineData(typeof(Command入账查询))]
        public void 客房详情And入账查询SendTheRoomAndAnswerTheFirstPages(Type command)
        {
            var parser = (ICommandParser)Activator.CreateInstance(command);
            var office = new FakeBackOffice("06", 3, "房费 300.00");
            var bits = office.Run(parser, Bytes(Uid12, Gb("8101", 5), Hex("00")));

            Assert.Equal(new[] { "0000000012 8101 " }, office.RequestLines);
            // 总页数 1, 当前页数 0, one page index (0), then the page's text.
            Assert.Equal(Hex("01 00 01 00 00"), bits.Take(5).ToArray());
            // 房费 300.00 is 9 characters but 11 GB2312 bytes, so PadRight(22) adds 13 spaces and
            // makes a 24-byte line; the page is then zero-filled to 1200 bytes.
            Assert.Equal(Gb("房费 300.00".PadRight(24 - 2), 1200), bits.Skip(5).ToArray());
        }

        private static byte[] ToBits<TBits>(IDownloadItem item, string content)
        {
            item.Content = content;
            var target = item.Parse();
            var buffer = new byte[4096];
            // The converter returns how many bytes it wrote, and only that prefix of the buffer is
            // kept.
            var length = new DynamicArrayConverter(typeof(TBits), 2, 100, 0).ConvertObject2Bits(target, 0, buffer);
            return buffer.Take(length).ToArray();
        }

        [Fact]
        public void 临时态TableTurnsIntoBits()
        {
            var bits = ToBits<Bits临时态>(new Download临时态(), "1客人外出\r\n2请勿打扰\r\n");
            // Each table line becomes one fixed entry: its first character as a one-byte code and
            // the rest as a 20-byte zero-filled text.
            Assert.Equal(Bytes(Hex("00 02"), Gb("1", 1), Gb("客人外出", 20), Gb("2", 1), Gb("请勿打扰", 20)), bits);
        }

        [Fact]
        public void 故障明细TableTurnsIntoBits()
        {
            var bits = ToBits<Bits故障明细>(new Download故障明细(), "0001灯不亮\r\n");
            Assert.Equal(Bytes(Hex("00 01"), Gb("0001", 4), Gb("灯不亮", 40)), bits);
        }

        [Fact]
        public void 开机提示TableTurnsIntoBits()
        {
            var bits = ToBits<Bits开机提示>(new Download开机提示(), "欢迎使用客房管理\r\n");
            Assert.Equal(Bytes(Hex("00 01"), Gb("欢迎使用客房管理", 200)), bits);
        }

        [Fact]
        public void 报修设备类别TableTurnsIntoBitsWithLowerCaseMnemonic()
        {
            // 空调 is 4 bytes, so 36 spaces fill the name column to 40; the upper-case mnemonic KT
            // after it is written lower-case into a 20-byte field.
            var bits = ToBits<Bits报修设备类别>(new Download报修设备类别(), "01空调" + new string(' ', 36) + "KT\r\n");
            Assert.Equal(Bytes(Hex("00 01"), Gb("01", 2), Gb("空调", 40), Gb("kt", 20)), bits);
        }
    }
}
