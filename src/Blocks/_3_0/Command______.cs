/*
 * Command重量确认下载 turns downloaded Text重量确认下载Item rows into BitsResult重量确认下载Item entries, rejecting
 * any quantity above the limit, and wraps them with the total count and query base into a
 * BitsResult重量确认下载.
 */
using System;
using Migrant.Blocks;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_0
{
    public class Command重量确认下载 : CommandTable下载<Text重量确认下载Item, BitsResult重量确认下载, BitsResult重量确认下载Item>
    {
        /// <summary>
        /// The check is strictly greater-than, so 999.99 passes while 1000.00 throws
        /// ParseTextException.
        /// </summary>
        static readonly decimal 菜品数量上限 = 999.99M;

        public Command重量确认下载() : base(27) { }

        protected override BitsResult重量确认下载 Convert(BitsTableQueryWithShort parameters, Int32 count, BitsResult重量确认下载Item[] items)
        {
            // 查询基数 is copied from the incoming query, and count becomes 总条数.
            return new BitsResult重量确认下载 { 总条数 = count, 查询基数 = parameters.查询基数, Items = items };
        }

        protected override BitsResult重量确认下载Item Convert(Text重量确认下载Item 明细)
        {
            if (明细.数量 > 菜品数量上限) throw new ParseTextException("菜品的数量不能大于999.99!");
            if (明细.辅助数量 > 菜品数量上限) throw new ParseTextException("菜品的辅助数量不能大于999.99!");
            // 标记 chooses the form of 备注3: true stores its GetCode result as a Code, false stores
            // its GetText result as a string.
            return
                new BitsResult重量确认下载Item
                {
                    菜品流水号 = 明细.菜品流水号,
                    菜品号 = 明细.菜品号,
                    数量 = 明细.数量,
                    辅助数量 = 明细.辅助数量,
                    备注1 = 明细.备注1,
                    备注2 = 明细.备注2,
                    备注3 = 明细.标记 ? new Or<Code, string>(明细.备注3.GetCode()) : new Or<Code, string>(明细.备注3.GetText()),

                    起菜标记 = 明细.起菜标记,
                    赠送标记 = 明细.赠送标记,
                };

        }
    }
}
