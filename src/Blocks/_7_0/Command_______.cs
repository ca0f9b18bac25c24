/*
 * Downloads 勾挑 rows by dish. Each text row is checked and mapped to a binary item, and the items
 * are then wrapped with the total count and the query base.
 */
using System;
using Migrant;
using Migrant.Blocks;

namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 7.0
    /// </summary>
    public class Command按菜品勾挑下载 : Base.CommandTable下载<Text按菜品勾挑下载Item, BitsResult按菜品勾挑下载, BitsResult按菜品勾挑下载Item>
    {
        public Command按菜品勾挑下载() : base(45)
        {

        }

        protected override BitsResult按菜品勾挑下载 Convert(Base.BitsTableQueryWithShort parameters, int count, BitsResult按菜品勾挑下载Item[] items)
        {
            return new BitsResult按菜品勾挑下载 { 总条数 = count, 查询基数 = parameters.查询基数, Items = items };
        }

        protected override BitsResult按菜品勾挑下载Item Convert(Text按菜品勾挑下载Item 明细)
        {
            // Any quantity above 999.99 stops the conversion with ParseTextException; exactly
            // 999.99 passes.
            if (明细.数量 > 菜品数量上限) throw new ParseTextException("菜品的数量不能大于999.99!");
            return new BitsResult按菜品勾挑下载Item { 流水号 = 明细.流水号, 菜品号 = 明细.菜品号, 数量 = 明细.数量 };
        }

        /// <summary>
        /// This is the upper bound used by the check above.
        /// </summary>
        static readonly decimal 菜品数量上限 = 999.99M;
    }    
}
