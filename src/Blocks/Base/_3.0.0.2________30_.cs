/*
 * Downloads dish rows with their status in slices of up to 45. Each parsed row is checked and
 * copied into a binary detail item, and the result carries the total row count and the caller's
 * 查询基数.
 */
namespace Migrant.Blocks.Base {
    public class Command下载状态菜品 : CommandTable下载<Text带状态的点菜信息, BitsResult状态菜品s, Bits状态菜品明细> {
        private static readonly decimal 菜品数量上限 = 999.99M;

        /// <summary>
        /// 45 rows per returned slice.
        /// </summary>
        public Command下载状态菜品() : base( 45) {}

        protected override BitsResult状态菜品s Convert(BitsTableQueryWithShort parameters, int count, Bits状态菜品明细[] items) {
            return new BitsResult状态菜品s {
                总条数 = count,
                查询基数 = parameters.查询基数,
                Items = items
            };
        }

        protected override Bits状态菜品明细 Convert(Text带状态的点菜信息 明细) {
            // Conversion happens while Query.Invoke fills the cache, so one row above 999.99 makes
            // that refresh throw ParseTextException.
            if(明细.数量 > 菜品数量上限)
                throw new ParseTextException("菜品的数量不能大于999.99!");

            return new Bits状态菜品明细() {
                流水号 = 明细.流水号,
                菜品号 = 明细.菜品号.GetCodeOrString(),
                数量 = 明细.数量,
                单位 = 明细.单位,
                状态 = 明细.状态
            };
        }
    }
}
