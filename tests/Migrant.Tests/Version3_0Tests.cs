/*
 * Checks Block3_0's command parsers and download items against exact byte layouts and text lines.
 * Command tests pass PDA bits through a FakeBackOffice built from a command code, a PDA number and
 * reply lines. The office records the lines a parser sends in RequestLines and leaves Request null
 * when nothing is sent. Expected bytes are assembled with Hex, Fill, Gb and Cat. Download item
 * tests set an item's Content to fixed-width text, parse it, and turn the result into PDA bytes
 * with Bytes. The cache tests reuse one parser across several offices within a single test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks._3_0;
using Xunit;

namespace Migrant.Tests
{
    /// <summary>
    /// Version 3.0 as the program joins it: the commands and download items of <see cref="Block3_0"/>.
    /// </summary>
    public class Version3_0Tests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from a fresh Block3_0.
        /// </summary>
        private readonly Block3_0 _block = new Block3_0();

        #region helpers

        private static byte[] Hex(string hex)
        {
            // Space-separated hex pairs, with runs of spaces ignored: "12  AA" gives { 0x12, 0xAA
            // }.
            return hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        private static byte[] Fill(byte value, int count)
        {
            return Enumerable.Repeat(value, count).ToArray();
        }

        private static byte[] Gb(string text, int length = -1)
        {
            var bytes = Constants.DefaultEncoding.GetBytes(text);
            // With a length, the bytes are padded with zeros up to it: Gb("A1", 10) gives 'A', '1'
            // and eight zeros. Text longer than length makes the count negative, and
            // Enumerable.Repeat throws.
            return length < 0 ? bytes : bytes.Concat(Fill(0, length - bytes.Length)).ToArray();
        }

        private static byte[] Cat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        private static string Sp(int count)
        {
            return new string(' ', count);
        }

        /// <summary>A free text line: the fields separated by one space.</summary>
        private static string Line(params string[] fields)
        {
            return string.Join(" ", fields);
        }

        /// <summary>The command of the block's table, checked for its text code and name.</summary>
        private ICommandParser Command(byte code, string name)
        {
            // Commands is indexed by the byte code, and TextCode is the code as two decimal
            // digits, so 1 gives "01".
            var parser = _block.Commands[code];
            Assert.Equal(name, parser.Name);
            Assert.Equal(code.ToString("00"), parser.TextCode);
            return parser;
        }

        private IDownloadItem Item(string name, int imageIndex, string content)
        {
            var item = _block.DownloadItems.Single(i => i.Name == name);
            Assert.Equal(imageIndex, item.ImageIndex);
            // Content must be set before Parse, which reads it.
            item.Content = content;
            return item;
        }

        /// <summary>The item's array turned into PDA bytes by a converter as Block3_0 gives it.</summary>
        private static byte[] Bytes(object array, Type bitsType, int maxRows)
        {
            var buffer = new byte[200000];
            // The converter writes from offset 0 and returns the byte count, which trims the large
            // buffer. As the expected bytes show, the output starts with a two-byte row count,
            // such as 00 02 for two rows.
            var length = new DynamicArrayConverter(bitsType, 2, maxRows, 0).ConvertObject2Bits(array, 0, buffer);
            return buffer.Take(length).ToArray();
        }

        private static byte[] Hint(string text)
        {
            // A hint is the reply text plus a carriage return, with no padding.
            return Gb(text + "\r");
        }

        // 台号 12, 流水号 1234, 人员 01 of the PDA's bits
        private static readonly byte[] 台号12 = Hex("12 AA AA AA");

        private static byte[] Bits点菜(string 数量)
        {
            // 数量 is three bytes: a two-byte integer and then hundredths. "00 02 00" gives 2.00,
            // "03 E8 00" gives 1000.00, and "00 01 32" in 催菜 gives 1.50. Bytes 4 and 5 hold 流水号 12
            // 34, and byte 8 holds person 01.
            return Cat(台号12, Hex("12 34 AA AA 01 AA AA AA AA AA"), Fill(0xAA, 24), Hex("01 00 00 00 00"), Fill(0, 6),
                Hex("01 00 00 00 01"), Hex(数量), Fill(0, 6), Hex("AA 00 AA AA AA AA"), Fill(0xAA, 24), Hex("AA 00 00"));
        }

        /// <summary>
        /// Fixed-width rows that the items cut into fields by position; each row ends with its own
        /// CRLF.
        /// </summary>
        private const string 菜品表 =
            "000000010001宫保鸡丁               28.00份      000000010002                                                    gbjd      \r\n" +
            "000000020001鱼香肉丝               22.00份      00000001                                                        yxrs      \r\n";
        private const string 做法表 = "0001红烧                wl        \r\n0002不要辣              byc       \r\n";
        private const string 套餐表 = "01商务套餐               58.000001\r\n";
        private const string 套餐明细表 = "0100000001  1.00101\r\n0100000002  1.00102\r\n";

        #endregion

        #region commands

        [Fact]
        public void 登录_SendsDeviceWorkerAndPasswordAndAnswersTimeAndHint()
        {
            var office = new FakeBackOffice("01", 3, "1", "0", "欢迎");
            var bits = office.Run(Command(1, "登录"), Cat(Hex("12 34 56 78 90 00 07 12 34 56 AA"), Gb("A1", 10)));

            // The device bytes are copied as decimal digits: 12 34 56 78 90 gives "1234567890", 00
            // 07 gives "0007", and the password is padded to its full width.
            Assert.Equal(new[] { "1234567890 0007 123456   A1        " }, office.RequestLines);
            Assert.Equal(Hint("欢迎"), bits.Skip(7).ToArray());
            // The year is packed with the tens in the high nibble and the units in the low nibble,
            // so a year ending in 25 is 0x25.
            Assert.Equal(DateTime.Now.Year % 100, (bits[6] >> 4) * 10 + (bits[6] & 0xF));
        }

        [Fact]
        public void 点菜_SendsHeaderAndOneLinePerDishNumberedFromThe流水号()
        {
            var office = new FakeBackOffice("02", 3, "1", "0", "已下单");
            var bits = office.Run(Command(2, "点菜"), Bits点菜("00 02 00"));

            Assert.Equal(2, office.RequestLines.Length);
            // First the header line for table 0012, then the dish line, whose first field joins
            // 流水号 1234 and 01 into 0000123401.
            Assert.Equal(Line("0012", "0001", Sp(4), Sp(4), "1", Sp(24), "1", "0", "    0.00", " 0"), office.RequestLines[0]);
            Assert.StartsWith(Line("0000123401", "00000001", "  2.00", "  0.00", "    0.00"), office.RequestLines[1]);
            Assert.Equal(Hint("已下单"), bits);
        }

        [Fact]
        public void 催菜_SendsTableDishAndQuantity()
        {
            var office = new FakeBackOffice("03", 3, "1", "0", "已催");
            var bits = office.Run(Command(3, "催菜"), Cat(台号12, Hex("00 00 00 01 00 01 32")));

            // Dish bytes 00 00 00 01 become "00000001", and quantity 00 01 32 becomes "  1.50".
            Assert.Equal(new[] { "0012 00000001   1.50" }, office.RequestLines);
            Assert.Equal(Hint("已催"), bits);
        }

        [Fact]
        public void 点临时菜_SendsTheDishWithItsTextRemarkAndThe流水号Ending00()
        {
            var office = new FakeBackOffice("04", 3, "1", "0", "好");
            office.Run(Command(4, "点临时菜"), Cat(台号12, Hex("12 34 AA AA 01 AA 99 99 99 99"), Gb("时蔬", 14),
                Hex("00 0C 00 00 01 00"), Gb("份", 4), Gb("少辣", 24), Hex("01 00")));

            // The temporary dish carries its name, unit and remark padded with spaces, and its 流水号
            // field ends in 00 instead of a person number.
            Assert.Equal(new[] { Line("0012", "99999999", "时蔬" + Sp(10), "0001", "  1.00", "  12.00", "份  ", "0", "少辣" + Sp(20), "1", "0", "0000123400") },
                office.RequestLines);
        }

        [Fact]
        public void 重量确认下载_SendsTheTableAndTurnsTheListIntoAPage()
        {
            var office = new FakeBackOffice("05", 3, "1", "0", Line("0000123401", "00000001", "  2.00", "  0.50", Sp(4), Sp(4), "0", "少辣" + Sp(20), "2", "1"));
            var bits = office.Run(Command(5, "重量确认下载"), Cat(台号12, Hex("00 01")));

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            // The reply line becomes one row: dish 00000001, 2.00 as 00 02 00 and 0.50 as 00 00
            // 32, with the remark padded to 24 bytes.
            Assert.Equal(Cat(Hex("00 01 00 01 01 00 00 12 34 01 00 00 00 01 00 02 00 00 00 32 AA AA AA AA"), Gb("少辣", 24), Hex("02 01")),
                bits);
        }

        [Fact]
        public void 转台_SendsBothTables()
        {
            var office = new FakeBackOffice("06", 3, "1", "0", "ok");
            office.Run(Command(6, "转台"), Cat(台号12, Hex("13 AA AA AA")));

            Assert.Equal(new[] { "0012 0013" }, office.RequestLines);
        }

        [Fact]
        public void 开台_SendsTableGuestsAndWaiter()
        {
            var office = new FakeBackOffice("07", 3, "1", "0", "ok");
            office.Run(Command(7, "开台"), Cat(台号12, Hex("04 01 AA")));

            // Guests 04 become "  4" in a field three wide, and the waiter 01 becomes "0001".
            Assert.Equal(new[] { "0012  4 0001" }, office.RequestLines);
        }

        [Fact]
        public void 餐台查询_SendsTheTableAndAnswersTheFirstPagesOfTheText()
        {
            var text = string.Join("\r", Enumerable.Range(1, 11).Select(i => "第" + i + "行"));
            var office = new FakeBackOffice("08", 3, text);
            var bits = office.Run(Command(8, "餐台查询"), Cat(台号12, Hex("00")));

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            // 11 lines at 10 per page make 2 pages, so the header begins with page count 02 and
            // page index 00. Each text line fills 24 bytes padded with spaces.
            Assert.Equal(Hex("02 00 02 00 00 00 F0"), bits.Take(7).ToArray());
            Assert.Equal(Gb("第1行" + Sp(19)), bits.Skip(7).Take(24).ToArray());
            Assert.Equal(7 + 1200, bits.Length);
        }

        [Fact]
        public void 自定义查询_SendsAnEmptyLineAndAnswersTheText()
        {
            var office = new FakeBackOffice("09", 3, "今日特价");
            var bits = office.Run(Command(9, "自定义查询"), Hex("00"));

            // With no table in the request, the parser sends a single space as its one line.
            Assert.Equal(new[] { " " }, office.RequestLines);
            Assert.Equal(Hex("01 00 01 00 00"), bits.Take(5).ToArray());
            Assert.Equal(Gb("今日特价" + Sp(16)), bits.Skip(5).Take(24).ToArray());
        }

        [Fact]
        public void 菜品s_SendsTheTableAndOneLinePerDish()
        {
            var office = new FakeBackOffice("10", 3, "1", "0", "ok");
            office.Run(Command(10, "菜品s"), Cat(台号12, Hex("01 00 00 12 34 01 00 00 00 01"), Fill(0xAA, 10), Hex("00 02 00")));

            Assert.Equal(new[] { "0012", Line("0000123401", "00000001" + Sp(6), "  2.00") }, office.RequestLines);
        }

        [Fact]
        public void 下载菜品_SendsTheTableAndTurnsTheDishesIntoAPage()
        {
            var office = new FakeBackOffice("11", 3, "1", "0", Line("0000123401", "00000001" + Sp(6), "  2.00"));
            var bits = office.Run(Command(11, "下载菜品"), Cat(台号12, Hex("00 01")));

            Assert.Equal(new[] { "0012" }, office.RequestLines);
            Assert.Equal(Cat(Hex("00 01 00 01 01 00 00 12 34 01 00 00 00 01"), Fill(0xAA, 10), Hex("00 02 00")), bits);
        }

        [Fact]
        public void 下载状态菜品_TurnsTheDishesWithUnitAndStateIntoAPage()
        {
            var office = new FakeBackOffice("12", 3, "1", "0", Line("0000123401", "鱼香肉丝" + Sp(6), "  2.00", "份  ", "已"));
            var bits = office.Run(Command(12, "下载状态菜品"), Cat(台号12, Hex("00 01")));

            // The unit is padded to 4 bytes, while the state text is copied unpadded.
            Assert.Equal(Cat(Hex("00 01 00 01 01 00 00 12 34 01"), Gb("鱼香肉丝", 14), Hex("00 02 00"), Gb("份", 4), Gb("已")), bits);
        }

        #endregion

        #region rules of the commands

        [Fact]
        public void ABackOfficeFailureBecomesTheErrorTextForThePda()
        {
            // With "0" instead of "1" as the first reply line, the reply text is carried in
            // RespondErrorFromClientException.
            var office = new FakeBackOffice("03", 3, "0", "0", "台号不存在");
            var error = Assert.Throws<RespondErrorFromClientException>(
                () => office.Run(Command(3, "催菜"), Cat(台号12, Hex("00 00 00 01 00 01 00"))));
            Assert.Contains("台号不存在", error.Message);
        }

        [Fact]
        public void 点菜_RefusesADishQuantityAbove999_99()
        {
            var office = new FakeBackOffice("02", 3, "1", "0", "ok");
            // 1000.00 is refused before anything is sent, so Request stays null.
            var error = Assert.Throws<RespondErrorException>(() => office.Run(Command(2, "点菜"), Bits点菜("03 E8 00")));
            Assert.Contains("999.99", error.Message);
            Assert.Null(office.Request);
        }

        [Fact]
        public void 点菜_ARepeated流水号OfTheSamePdaIsAnsweredFromTheCacheWithoutAskingAgain()
        {
            // The cache is keyed by PDA and 流水号. The same pair gets the first reply back, PDA 4
            // asks the office again, and setting byte 4 to 0x56 makes 流水号 5634, which also asks
            // again.
            var parser = Command(2, "点菜");
            new FakeBackOffice("02", 3, "1", "0", "第一次").Run(parser, Bits点菜("00 01 00"));

            var again = new FakeBackOffice("02", 3, "1", "0", "第二次");
            Assert.Equal(Hint("第一次"), again.Run(parser, Bits点菜("00 01 00")));
            Assert.Null(again.Request);

            var otherPda = new FakeBackOffice("02", 4, "1", "0", "另一台");
            Assert.Equal(Hint("另一台"), otherPda.Run(parser, Bits点菜("00 01 00")));

            var other流水号 = new FakeBackOffice("02", 3, "1", "0", "新单");
            var bits = Bits点菜("00 01 00");
            bits[4] = 0x56;
            Assert.Equal(Hint("新单"), other流水号.Run(parser, bits));
        }

        [Fact]
        public void 餐台查询_LaterPagesComeFromThePdasCache()
        {
            var parser = Command(8, "餐台查询");
            var text = string.Join("\r", Enumerable.Range(1, 11).Select(i => "第" + i + "行"));
            new FakeBackOffice("08", 3, text).Run(parser, Cat(台号12, Hex("00")));

            var page1 = new FakeBackOffice("08", 3, "不应读到");
            var bits = page1.Run(parser, Cat(台号12, Hex("01")));
            Assert.Null(page1.Request);
            Assert.Equal(Hex("02 01 01 00 00"), bits.Take(5).ToArray());
            Assert.Equal(Gb("第11行" + Sp(18)), bits.Skip(5).Take(24).ToArray());

            var wrongPage = new FakeBackOffice("08", 3, "x").Run(parser, Cat(台号12, Hex("05")));
            Assert.Equal(Gb("<错误的页码:5!>"), wrongPage.Skip(5).Take(Gb("<错误的页码:5!>").Length).ToArray());

            var otherPda = new FakeBackOffice("08", 4, "x").Run(parser, Cat(台号12, Hex("01")));
            Assert.Equal(Gb("<数据为空!>"), otherPda.Skip(5).Take(Gb("<数据为空!>").Length).ToArray());
        }

        [Fact]
        public void 下载菜品_PagesOf45ComeFromTheCacheAndTheBaseMustBeFrom1To1000()
        {
            var parser = Command(11, "下载菜品");
            // 46 dishes follow the "1", "0" reply lines. The first page header is 00 2E (46 in
            // total), base 00 01 and 2D (45 rows).
            var lines = new[] { "1", "0" }.Concat(Enumerable.Range(1, 46).Select(i => Line($"{i:0000000000}", "00000001" + Sp(6), "  1.00"))).ToArray();
            var first = new FakeBackOffice("11", 3, lines).Run(parser, Cat(台号12, Hex("00 01")));
            Assert.Equal(Hex("00 2E 00 01 2D"), first.Take(5).ToArray());

            var second = new FakeBackOffice("11", 3, "1", "0");
            var bits = second.Run(parser, Cat(台号12, Hex("00 2E")));
            Assert.Null(second.Request);
            // Base 46 returns the one remaining row, dish 0000000046, as 00 00 00 00 46. Base 100
            // returns zero rows, and bases 0 and 1001 are refused.
            Assert.Equal(Hex("00 2E 00 2E 01 00 00 00 00 46"), bits.Take(10).ToArray());
            Assert.Equal(Hex("00 2E 00 64 00"), new FakeBackOffice("11", 3, "1", "0").Run(parser, Cat(台号12, Hex("00 64"))));

            Assert.Throws<RespondErrorException>(() => new FakeBackOffice("11", 3, "1", "0").Run(parser, Cat(台号12, Hex("00 00"))));
            Assert.Throws<RespondErrorException>(() => new FakeBackOffice("11", 3, "1", "0").Run(parser, Cat(台号12, Hex("03 E9"))));
        }

        [Fact]
        public void 下载菜品_RefusesAQuantityAbove999_99()
        {
            var office = new FakeBackOffice("11", 3, "1", "0", Line("0000123401", "00000001" + Sp(6), "1000.0"));
            // A reply quantity of "1000.0" fails while the reply text is parsed.
            Assert.Throws<ParseTextException>(() => office.Run(Command(11, "下载菜品"), Cat(台号12, Hex("00 01"))));
        }

        #endregion

        #region download items

        [Fact]
        public void 菜品_TurnsTheTableIntoDishesWithTheirCookingWays()
        {
            var item = Item("菜品", 3, 菜品表);
            var bytes = Bytes(item.Parse(), typeof(Bits菜品), 7000);

            // A two-byte count plus 84 bytes for each dish.
            Assert.Equal(2 + 2 * 84, bytes.Length);
            Assert.Equal(Cat(Hex("00 02 00 00 00 01 00 01"), Gb("宫保鸡丁", 20), Hex("00 1C 00 00"), Gb("份", 4), Fill(0, 4),
                Hex("00 02 00 01 00 02")), bytes.Take(46).ToArray());
            // The second field of 10 bytes, seen here at offset 70 of the first row, holds gbjd
            // padded with zeros.
            Assert.Equal(Gb("gbjd", 10), bytes.Skip(2 + 70).Take(10).ToArray());
        }

        [Fact]
        public void 做法_TurnsTheTableIntoCookingWays()
        {
            var item = Item("做法", 9, 做法表);
            var bytes = Bytes(item.Parse(), typeof(Bits做法), 2000);

            // Each cooking way takes 36 bytes: a 2-byte code, a 20-byte name, a 10-byte field and
            // 4 zero bytes.
            Assert.Equal(Cat(Hex("00 02 00 01"), Gb("红烧", 20), Gb("wl", 10), Fill(0, 4)), bytes.Take(2 + 36).ToArray());
            Assert.Equal(2 + 2 * 36, bytes.Length);
        }

        [Fact]
        public void 套餐_TurnsTheTableIntoSetMealsThat套餐明细FillsWithTheirGroups()
        {
            var 套餐 = Item("套餐", 11, 套餐表);
            var 套餐明细 = (IDownloadItemTwice)Item("套餐明细", 11, 套餐明细表);
            var dataset = new Dictionary<string, object> { { "套餐", 套餐.Parse() }, { "套餐明细", 套餐明细.Parse() } };
            // ParseAgain looks up both parsed results by name and puts the groups into the 套餐
            // entry, which is why the bytes are taken from dataset["套餐"] afterwards.
            套餐明细.ParseAgain(dataset);

            var bytes = Bytes(dataset["套餐"], typeof(Blocks._3_20_0_2.Bits套餐), 100);
            Assert.Equal(Cat(Hex("00 01 99 01"), Gb("商务套餐", 20), Hex("00 3A 00 00 00 02 01 01 01 02"), Fill(0xAA, 36), Hex("00 01")),
                bytes);
        }

        [Fact]
        public void 套餐明细_TurnsTheTableIntoOneGroupPerSetMealAndGroupNumber()
        {
            var item = Item("套餐明细", 11, 套餐明细表);
            var bytes = Bytes(item.Parse(), typeof(Bits套餐明细), 1000);

            // A two-byte count plus 190 bytes for each group, so two groups give 382 bytes.
            Assert.Equal(2 + 2 * 190, bytes.Length);
            Assert.Equal(Cat(Hex("00 02 01 01 00 00 00 01 01 00 00 01 00 00 00 01 01 00"), Fill(0xAA, 4), Hex("00 00")),
                bytes.Take(24).ToArray());
            Assert.Equal(Hex("01 02 00 00 00 02"), bytes.Skip(2 + 190).Take(6).ToArray());
        }

        #endregion

        #region rules of the download items

        /// <summary>
        /// Rows: a set meal with no groups, a group for an undefined meal, an empty detail table,
        /// and a quantity of 256.00 above 255.99.
        /// </summary>
        [Theory]
        [InlineData("01商务套餐               58.000001\r\n02家庭套餐               88.000001\r\n", 套餐明细表, "套餐02必须包含明细")]
        [InlineData(套餐表, "0100000001  1.00101\r\n0200000002  1.00101\r\n", "套餐02没有定义")]
        [InlineData(套餐表, "", "一条明细也没有")]
        [InlineData(套餐表, "0100000001  1.00101\r\n0100000002256.00102\r\n", "不能大于255.99")]
        public void 套餐明细_EverySetMealNeedsGroupsAndEveryGroupASetMeal(string 套餐表Text, string 明细Text, string message)
        {
            var 套餐 = Item("套餐", 11, 套餐表Text);
            var 套餐明细 = (IDownloadItemTwice)Item("套餐明细", 11, 明细Text);

            var error = Assert.Throws<ParseTextException>(() =>
                套餐明细.ParseAgain(new Dictionary<string, object> { { "套餐", 套餐.Parse() }, { "套餐明细", 套餐明细.Parse() } }));
            Assert.Contains(message, error.Message);
        }

        [Fact]
        public void 套餐明细_ASetMealHoldsAtMost20Groups()
        {
            var 套餐 = Item("套餐", 11, 套餐表);
            // Groups 01 to 21 all belong to meal 01, one more than the limit of 20.
            var 套餐明细 = (IDownloadItemTwice)Item("套餐明细", 11,
                string.Concat(Enumerable.Range(1, 21).Select(i => $"0100000001  1.001{i:00}\r\n")));

            var error = Assert.Throws<ParseTextException>(() =>
                套餐明细.ParseAgain(new Dictionary<string, object> { { "套餐", 套餐.Parse() }, { "套餐明细", 套餐明细.Parse() } }));
            Assert.Contains("超过了20", error.Message);
        }

        /// <summary>
        /// Rows: a one-digit code padded with a space, a price of 60000 above 59999.99, and a dish
        /// price above 999999.99.
        /// </summary>
        [Theory]
        [InlineData("套餐", 11, "1 商务套餐               58.000001\r\n", "两位")]
        [InlineData("套餐", 11, "01商务套餐" + "            " + "60000.000001\r\n", "59999.99")]
        [InlineData("套餐明细", 11, "1 00000001  1.00101\r\n", "两位")]
        [InlineData("菜品", 3, "000000010001宫保鸡丁" + "            " + "10000000份      0000" + "                                                            " + "gbjd      \r\n", "999999.99")]
        public void TheItemsRefuseCodesAndPricesThePdaCannotHold(string name, int imageIndex, string content, string message)
        {
            var error = Assert.Throws<ParseTextException>(() => Item(name, imageIndex, content).Parse());
            Assert.Contains(message, error.Message);
        }

        #endregion
    }
}
