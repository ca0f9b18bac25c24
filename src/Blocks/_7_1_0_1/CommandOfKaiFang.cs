/*
 * Command开房 splits a Bits开房 into a header and detail lines. One Convert copies 包房号, 开房模式 and 定时时长
 * into a Text开房. GetItems returns the 明细项 array unchanged. The three-argument Convert builds a
 * Text手牌 holding only the entry's 手牌号.
 */
using System;

using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command开房 : Migrant.Blocks.Base.CommandDetailReHint<Bits开房, Bits手牌, Text开房, Text手牌>
    {
        protected override Text开房 Convert(Bits开房 parameters)
        {
            return new Text开房()
                   {
                       包房号 = parameters.包房号 ,
                       开房模式 = parameters.开房模式 ,
                       定时时长 = parameters.定时时长 ,
                   };
        }

        protected override Bits手牌[] GetItems(Bits开房 parameters)
        {
            return parameters.明细项;
        }

        protected override Text手牌 Convert(Bits开房 header, Bits手牌 明细, int index)
        {
            return new Text手牌() { 手牌号 = 明细.手牌号 };
        }
    }
}
