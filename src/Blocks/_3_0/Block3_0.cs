/*
 * Builds the 3.0 version once, in its constructor. It creates four download items, each with a
 * name, a number, an address range and a DynamicArrayConverter, and a command table that gives
 * each command a binary code and a two-digit text code. Both properties return these same
 * instances every time.
 */
using System.Collections.Generic;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// 3.0版本:_3_0和Base的命令,菜品、做法、套餐、套餐明细四个下载项。
    /// </summary>
    /// <remarks>
    /// 点菜机内存(905216以下,StaticData之前),每项 = 2字节项数 + 最多项数 × 项长度:
    /// 菜品 7000×84, 做法 2000×36, 套餐 100×70(编号两位), 套餐明细 1000×190(Download套餐明细的上限)。
    /// </remarks>
    public class Block3_0 : Block
    {
        private readonly IDownloadItem[] _downloadItems;
        private readonly ICommand _commands;

        public Block3_0()
        {
            var 菜品 = new Download菜品();
            // End addresses are inclusive: 0 to 588001 is 588002 bytes, the 2-byte count plus 7000
            // × 84. Each following item starts one past the previous end, for example 588002 to
            // 660003 = 2 + 2000 × 36.
            菜品.Init("菜品", 3, 0, 588001, new DynamicArrayConverter(typeof(Bits菜品), 2, 7000, 0));
            var 做法 = new Download做法();
            做法.Init("做法", 9, 588002, 660003, new DynamicArrayConverter(typeof(Bits做法), 2, 2000, 0));
            // 套餐 uses the _3_20_0_2 download and record types rather than ones from this
            // namespace; its range 660004 to 667005 holds 2 + 100 × 70 bytes.
            var 套餐 = new _3_20_0_2.Download套餐();
            套餐.Init("套餐", 11, 660004, 667005, new DynamicArrayConverter(typeof(_3_20_0_2.Bits套餐), 2, 100, 0));
            var 套餐明细 = new Download套餐明细();
            套餐明细.Init("套餐明细", 11, 667006, 857007, new DynamicArrayConverter(typeof(Bits套餐明细), 2, 1000, 0));
            // The order of this array is the order in which DownloadItems yields the items.
            _downloadItems = new IDownloadItem[] { 菜品, 做法, 套餐, 套餐明细 };

            // Each command's TextCode is its BitsCode written as two digits, so the two codes must
            // be kept in step when a command is added.
            _commands = new Migrant.Engine.Commands(new ICommandParser[]
            {
                new Command登录 { BitsCode = 1, TextCode = "01", Name = "登录" },
                new Command点菜 { BitsCode = 2, TextCode = "02", Name = "点菜" },
                new Command催菜 { BitsCode = 3, TextCode = "03", Name = "催菜" },
                new Command点临时菜 { BitsCode = 4, TextCode = "04", Name = "点临时菜" },
                new Command重量确认下载 { BitsCode = 5, TextCode = "05", Name = "重量确认下载" },
                new Command转台 { BitsCode = 6, TextCode = "06", Name = "转台" },
                new Command开台 { BitsCode = 7, TextCode = "07", Name = "开台" },
                new CommandTableQuery { BitsCode = 8, TextCode = "08", Name = "餐台查询" },
                new Command自定义查询 { BitsCode = 9, TextCode = "09", Name = "自定义查询" },
                new Command菜品s { BitsCode = 10, TextCode = "10", Name = "菜品s" },
                new Command下载菜品 { BitsCode = 11, TextCode = "11", Name = "下载菜品" },
                new Command下载状态菜品 { BitsCode = 12, TextCode = "12", Name = "下载状态菜品" },
            });
        }

        public override IEnumerable<IDownloadItem> DownloadItems
        {
            get { return _downloadItems; }
        }

        public override ICommand Commands
        {
            get { return _commands; }
        }
    }
}
