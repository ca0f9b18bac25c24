/*
 * Builds a Text注销 from a Bits登录 by copying its 设备编号 into 机器设备号.
 */
using System;
using Migrant.Blocks.Base;
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_13_0_1
{
    public class Command注销 : CommandReHint<Bits登录, Text注销>
    {
        protected override Text注销 Convert(Bits登录 parameters)
        {
            return new Text注销
            {
                机器设备号 = parameters.设备编号,
            };
        }
    }
}
