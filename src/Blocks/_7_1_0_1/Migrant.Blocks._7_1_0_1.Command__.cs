/*
 * Converts a binary 留房 request into its text form by copying 包房号, 手牌号, 留房时 and 留房分 unchanged.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command留房 : CommandReHint<Bits留房, Text留房>
    {
        protected override Text留房 Convert(Bits留房 parameters)
        {
            return new Text留房
            {
                包房号 = parameters.包房号,
                手牌号 = parameters.手牌号,
                留房时 = parameters.留房时,
                留房分 = parameters.留房分
            };
        }
    }
}
