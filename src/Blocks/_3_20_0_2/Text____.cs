/*
 * Text record with a Code 编号 of length 4 and a String 名称 of length 10.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_20_0_2
{
    public class Text套餐类别
    {
        [Length(4)]
        public Code 编号 { get; set; }

        [Length(10)]
        public String 名称 { get; set; }
    }
}
