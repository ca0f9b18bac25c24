/*
 * Turns each downloaded 做法 text record into one _3_0.Bits做法, copying 编号, 名称, 加价金额 and 助记码
 * unchanged.
 */
using System;
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_4_0_2
{
    public class Download做法 : DownloadItemOne2One<_3_0.Bits做法, Text做法>
    {
        protected override _3_0.Bits做法 Convert(Text做法 source)
        {
            return new _3_0.Bits做法
            {
                编号 = source.编号,
                名称 = source.名称,
                加价金额 = source.加价金额,
                助记码 = source.助记码
            };
        }
    }
}
