/*
 * Binary result layout: 4 ignored units, a Boolean 地点类型, a GB2312 地点编号 of length 8, then a dynamic
 * array of Bits已点项目.
 */
using System;

namespace Migrant.Blocks._7_1_0_1
{
    public class BitsResult已点项目查询
    {
        [Ignore(4)]
        public object Ignore { get; set; }

        [Boolean]
        public bool 地点类型 { get; set; }

        [GB2312(8)]
        public String 地点编号 { get; set; }

        [DynamicArray(typeof(Bits已点项目), 15)]
        public Bits已点项目[] Items { get; set; }
    }
}
