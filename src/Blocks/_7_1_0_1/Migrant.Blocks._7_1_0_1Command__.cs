/*
 * Converts a binary 扫房 request into its text form for the base command, copying 包房号, 工号 and 时间
 * unchanged.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command扫房 : CommandReHint<Bits扫房, Text扫房>
    {
        protected override Text扫房 Convert(Bits扫房 parameters)
        {
            return new Text扫房
            {
                包房号 = parameters.包房号,
                工号 = parameters.工号,
                时间 = parameters.时间
            };
        }
    }
}
