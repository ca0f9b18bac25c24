using System.Drawing.Design;

using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 套餐明细文本类型。
    /// </summary>
    public class Text套餐明细
    {
        /// <summary>
        /// 套餐号(1)。
        /// </summary>
        [Length(6)]
        public Code 套餐号 { get; set; }

        /// <summary>
        /// 菜品号(2)。
        /// </summary>
        [Length(8)]
        public Code 菜品号 { get; set; }

        /// <summary>
        /// 数量(3)。
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 缺省选中标志(4)。
        /// </summary>
        [Length(1)]
        public bool 缺省选中标志 { get; set; }

        /// <summary>
        /// 套餐菜组号(5)。
        /// </summary>
        [Length(2)]
        public Code 套餐菜组号 { get; set; }
    }
}
