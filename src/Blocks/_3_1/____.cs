/*
 * Binary layout of one 退菜明细 entry: a BCD dish code, a decimal quantity, reserved gaps, a reason
 * stored as either BCD code or GB2312 text, and a price mark.
 */
namespace Migrant.Blocks._3_1
{
    public class Bits退菜明细
    {
        #region 菜信息

        /// <summary>
        /// 菜品号
        /// </summary>
        [BCDCode(14)]
        public Code 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DecimalAttribute(3, 1, 2)]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 保留
        /// </summary>
        [Ignore(4)]
        public object 保留1 { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 原因 { get; set; }

        /// <summary>
        /// Stored as a one-byte integer that maps to the 价格标记 enum.
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(价格标记))]
        public 价格标记 价格标记 { get; set; }

        /// <summary>
        /// Three ignored bytes follow the price mark.
        /// </summary>
        [Ignore(3)]
        public object 保留2 { get; set; }

        #endregion
    }
}
