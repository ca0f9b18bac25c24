/*
 * Lays out one item of a 套餐 as a fixed-width text record. Its Length attributes add up to 20
 * characters and match the position comments: 套餐号 1-2, 菜品号 3-10, 数量 11-16, the two flags at 17 and
 * 18, and 套餐菜组号 19-20.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_20_0_3
{
    public class Text套餐明细
    {
        /// <summary>
        /// 1-2
        /// </summary>
        [Length(2)]
        public Code 套餐号 { get; set; }
        /// <summary>
        /// 3-8
        /// </summary>
        [Length(8)]
        public Code 菜品号 { get; set; }
        /// <summary>
        /// 11-6
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 17-1
        /// </summary>
        [Length(1)]
        public bool 缺省选中标志 { get; set; }
        /// <summary>
        /// 18-1
        /// </summary>
        [Length(1)]
        public bool 转移标志 { get; set; }
        /// <summary>
        /// 19-2
        /// </summary>
        [Length(2)]
        public Code 套餐菜组号 { get; set; }
    }
}
