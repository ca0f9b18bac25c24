/*
 * Text record of table code, MixedCode dish number and quantity, with widths 4, 8 and 6.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 催菜
    /// </summary>
    public class Text催菜
    {
        [Length(4)]
        public Code 台号 { get; set; }
        [Length(8)]
        public MixedCode 菜品号 { get; set; }
        [Length(6)]
        public decimal 数量 { get; set; }
    }
}
