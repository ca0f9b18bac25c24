/*
 * Answers a query for dish categories already ordered. Each text category record becomes a result
 * item that keeps only 菜类编号. The final result bundles the item array with the total count and the
 * request's 查询基数.
 */
using Migrant.Blocks.Base;
using System;

namespace Migrant.Blocks._3_2 {
    public class Command已点菜品菜类查询 : CommandTable下载<Text菜类信息, BitsResult已点菜品菜类查询, BitsResult已点菜品菜类查询Item> {
        public Command已点菜品菜类查询()
            : base(100) {
        }
        /// <summary>
        /// 查询基数 is echoed from the request so the caller can match the returned page, and 总条数
        /// carries the count supplied by the base class.
        /// </summary>
        protected override BitsResult已点菜品菜类查询 Convert(BitsTableQueryWithShort parameters, int count, BitsResult已点菜品菜类查询Item[] items) {
            return new BitsResult已点菜品菜类查询 {
                总条数 = count,
                查询基数 = parameters.查询基数,
                Items = items
            };
        }
        protected override BitsResult已点菜品菜类查询Item Convert(Text菜类信息 明细) {
            return new BitsResult已点菜品菜类查询Item {
                菜类编号 = 明细.菜类编号
            };
        }
    }
}
