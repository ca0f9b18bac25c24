using Migrant.BitsConverter;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 套餐对象。
    /// </summary>
    public class Bits套餐
    {
        /// <summary>
        /// This is a field, not a property. CompositeItemConverter and Parser only scan public
        /// properties, so it never becomes part of a layout and is never filled from the data.
        /// </summary>
        private Code _trueCode;

        /// <summary>
        /// 编号(1)。
        /// </summary>
        [BCDCode(4)]
        public Code 编号 { get; set; }
        /// <summary>
        /// 名称(2)。
        /// </summary>
        [GB2312(20)]
        public string 名称 { get; set; }
        /// <summary>
        /// 价格(3)。
        /// </summary>
        [Decimal(4, 2, 2)]
        public decimal 价格 { get; set; }
        /// <summary>
        /// 明细数量(4)。
        /// </summary>
        [Integer(IntegerBtyes._2)]
        public int 明细数量 { get; set; }
        /// <summary>
        /// 明细编号01(5.01)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号01 { get; set; }
        /// <summary>
        /// 明细编号02(5.02)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号02 { get; set; }
        /// <summary>
        /// 明细编号03(5.03)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号03 { get; set; }
        /// <summary>
        /// 明细编号04(5.04)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号04 { get; set; }
        /// <summary>
        /// 明细编号05(5.05)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号05 { get; set; }
        /// <summary>
        /// 明细编号06(5.06)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号06 { get; set; }
        /// <summary>
        /// 明细编号07(5.07)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号07 { get; set; }
        /// <summary>
        /// 明细编号08(5.08)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号08 { get; set; }
        /// <summary>
        /// 明细编号09(5.09)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号09 { get; set; }
        /// <summary>
        /// 明细编号10(5.10)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号10 { get; set; }
        /// <summary>
        /// 明细编号11(5.11)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号11 { get; set; }
        /// <summary>
        /// 明细编号12(5.12)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号12 { get; set; }
        /// <summary>
        /// 明细编号13(5.13)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号13 { get; set; }
        /// <summary>
        /// 明细编号14(5.14)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号14 { get; set; }
        /// <summary>
        /// 明细编号15(5.15)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号15 { get; set; }
        /// <summary>
        /// 明细编号16(5.16)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号16 { get; set; }
        /// <summary>
        /// 明细编号17(5.17)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号17 { get; set; }
        /// <summary>
        /// 明细编号18(5.18)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号18 { get; set; }
        /// <summary>
        /// 明细编号19(5.19)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号19 { get; set; }
        /// <summary>
        /// 明细编号20(5.20)。
        /// </summary>
        [BCDCode(4)]
        public Code 明细编号20 { get; set; }

        /// <summary>
        /// 设置引用值。有意用public方法，防止嵌套属性中也有此值。
        /// </summary>
        public void SetTrueCode(Code trueCode)
        {
            // This is a method rather than a property on purpose, so reflection over properties
            // skips it. It also avoids clashing with a property of the same name in a nested type,
            // as the summary states. The value lives only in this object, and converting to bits
            // or back leaves it unchanged, so it must be set again after decoding.
            _trueCode = trueCode;
        }
        /// <summary>
        /// 获取引用值。有意用public方法，防止嵌套属性中也有此值。
        /// </summary>
        public Code GetTrueCode()
        {
            // Returns the default value until SetTrueCode has been called on this instance.
            return _trueCode;
        }
    }
}
