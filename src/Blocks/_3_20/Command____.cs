/*
 * Maps each downloaded Text说明 record one-to-one onto a _3_0 Bits做法, copying 编号, 名称, 加价金额 and 助记码
 * unchanged.
 */
using Migrant.Blocks.Base;
using System;

namespace Migrant.Blocks._3_20 {
    public class Download做法 : DownloadItemOne2One<Migrant.Blocks._3_0.Bits做法, Text说明> {
        protected override Migrant.Blocks._3_0.Bits做法 Convert(Text说明 source) {
            return new Migrant.Blocks._3_0.Bits做法 {
                编号 = source.编号,
                名称 = source.名称,
                加价金额 = source.加价金额,
                助记码 = source.助记码
            };
        }
    }
}
