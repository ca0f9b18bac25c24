/*
 * Text record of a set-meal detail: set number, dish number, quantity, a default-selected flag of
 * width 1, and a set group code.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 套餐明细
    /// </summary>
    public class Text套餐明细
    {
        [Length(2)]
        public Code 套餐号 { get; set; }

        [Length(8)]
        public MixedCode 菜品号 { get; set; }

        [Length(6)]
        public decimal 数量 { get; set; }

        [Length(1)]
        public bool 缺省选中标志 { get; set; }

        [Length(2)]
        public Code 套餐菜组号 { get; set; }
    }
}
