/*
 * Declares Bits套餐明细, an attribute-tagged property block with no methods. After 编号 it holds one
 * unnumbered 换项菜品编号/数量 pair and an integer 换项数量. These are followed by twenty numbered pairs, 00
 * through 19, each a GB2312WithLatinAndDigital(8) MixedCode followed by a Decimal(2, 1, 2)
 * quantity. The pairs are separate properties rather than an array, unlike the DynamicArray in
 * BitsResult按菜品勾挑下载.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 套餐明细
    /// </summary>
    public class Bits套餐明细
    {
                #region UPDL
        [BCDCode(2)]
        public Code 编号 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号 { get; set; }
        /// <summary>
        /// 数量 here and in every numbered pair uses Decimal(2, 1, 2), whereas the 数量 members of the
        /// other blocks use Decimal(3, 1, 2).
        /// </summary>
        [Decimal(2, 1, 2)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 换项数量 is an Integer with IntegerBtyes._2 and sits between the unnumbered pair and the
        /// numbered ones.
        /// </summary>
        [Integer(IntegerBtyes._2)]
        public int 换项数量 { get; set; }
        /// <summary>
        /// The numbered slots start at 00, and each places 换项菜品编号NN directly before its 数量NN with
        /// the same suffix.
        /// </summary>
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号00 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量00 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号01 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量01 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号02 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量02 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号03 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量03 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号04 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量04 { get; set; }
        /// <summary>
        /// Slot 05 repeats the attributes of slot 00. A change to one slot's attributes has to be
        /// made in all twenty pairs to keep them alike.
        /// </summary>
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号05 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量05 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号06 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量06 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号07 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量07 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号08 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量08 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号09 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量09 { get; set; }
        /// <summary>
        /// Slot 10 begins the second half of the twenty numbered pairs, with the same two
        /// attributes as every other slot.
        /// </summary>
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号10 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量10 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号11 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量11 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号12 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量12 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号13 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量13 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号14 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量14 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号15 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量15 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号16 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量16 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号17 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量17 { get; set; }
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号18 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量18 { get; set; }
        /// <summary>
        /// 换项菜品编号19 and 数量19 form the last of the twenty numbered pairs and end the UPDL region and
        /// the class.
        /// </summary>
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 换项菜品编号19 { get; set; }
        [Decimal(2, 1, 2)]
        public decimal 数量19 { get; set; }
        #endregion
    }
}
