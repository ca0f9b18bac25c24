/*
 * Binary record whose attributes lay out 台号 as a BCD code of length 4, 菜品号 as a GB2312 mixed code
 * of length 8, and 数量 as a Decimal.
 */
using System;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_0
{
    public class Bits催菜
    {
        public Bits催菜()
        {
        }     

        [BCDCode(4)]
        public Code 台号 { get; set; }

        [GB2312WithLatinAndDigital(8)]
        public MixedCode 菜品号 { get; set; }

        [Decimal(3, 1, 2)]
        public Decimal 数量 { get; set; }
    }
}
