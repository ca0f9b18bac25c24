/*
 * Turns text order-dish entries into bit-format dish details for a table download command,
 * rejecting over-limit quantities, then wraps the converted items with the total count and the
 * query base taken from the parameters into one result.
 */
using System;
using Migrant;

using Migrant.Blocks._3_2;


namespace Migrant.Blocks.Base
{
    public class Command下载菜品 : CommandTable下载<Text点菜信息, BitsResult菜品s, Bits菜品明细>
    {
        public Command下载菜品() : base(45) { }

        protected override BitsResult菜品s Convert(BitsTableQueryWithShort parameters, Int32 count, Bits菜品明细[] items)
        {
            BitsResult菜品s result = new BitsResult菜品s();

            result.总条数 = count;

            result.查询基数 = parameters.查询基数;

            result.Items = items;

            return result;
        }


        protected override Bits菜品明细 Convert(Text点菜信息 明细)
        {
            // The limit is inclusive: a quantity of 999.99 passes, while 1000 throws
            // ParseTextException.
            if (明细.数量 > 菜品数量上限)
                throw new ParseTextException("菜品的数量不能大于999.99!");

            Bits菜品明细 result = new Bits菜品明细();

            result.流水号 = 明细.流水号;

            result.菜品号 = 明细.菜品号.GetCodeOrString();

            result.数量 = 明细.数量;

            return result;
        }


        private static readonly Decimal 菜品数量上限 = 999.99M;


    }
}
