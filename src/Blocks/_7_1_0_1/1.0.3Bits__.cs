/*
 * Command转账 turns a Bits转账 into Text手牌 messages, with a header carrying 源手牌号 and one message per
 * 明细项 entry carrying its own 手牌号.
 */
using System;
using Migrant.Blocks;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command转账 : CommandDetailReHint<Bits转账, Bits手牌, Text手牌, Text手牌>
    {
        protected override Text手牌 Convert(Bits转账 parameters)
        {
            return new Text手牌 { 手牌号 = parameters.源手牌号 };
        }

        protected override Bits手牌[] GetItems(Bits转账 parameters)
        {
            // The detail array is returned as is, so its order sets the order of the per-item
            // conversions.
            return parameters.明细项;
        }

        protected override Text手牌 Convert(Bits转账 header, Bits手牌 明细, int index)
        {
           return new Text手牌 { 手牌号 = 明细.手牌号 };
        }
    }
}
