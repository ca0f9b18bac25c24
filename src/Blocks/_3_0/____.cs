/*
 * Text套餐明细 is the text layout of a set-meal detail row, with each field's width given by its
 * Length attribute.
 */
namespace Migrant.Blocks._3_0 
{
    public class Text套餐明细 
    {
        [Length( 2 )]
        public Code 套餐号 { get; set; }

        [Length( 8 )]
        public Code 菜品号 { get; set; }

        [Length( 6 )]
        public decimal 数量 { get; set; }

        [Length( 1 )]
        public bool 缺省选中标志 { get; set; }

        [Length( 2 )]
        public Code 套餐菜组号 { get; set; }
    }
}
