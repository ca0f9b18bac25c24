/*
 * Declares Bits退菜明细, whose three object-typed 保留 members, tagged Ignore(6), Ignore(4) and
 * Ignore(3), sit between and after the 菜品号, 数量 and 原因 values.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 退菜明细
    /// </summary>
    public class Bits退菜明细
    {
                #region UPDL
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 菜品号 { get; set; }
        [Ignore(6)]
        public object 保留 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        [Ignore(4)]
        public object 保留1 { get; set; }
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 原因 { get; set; }
        [Ignore(3)]
        public object 保留2 { get; set; }
        #endregion
    }
}
