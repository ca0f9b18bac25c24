/*
 * Converts .NET values to and from fixed-length regions of a byte array. The non-generic base
 * checks the value's type, skips nulls and hands the write to a typed hook. The generic layer
 * casts to T and routes reads and writes to the typed Bits2Object and Object2Bits.
 * DecimalConverter splits a decimal into an integer field followed by a fractional field, and
 * reads and writes both through IntegerConverter.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    public abstract class SimpleItemConverter : ItemConverter
    {
        protected SimpleItemConverter(Type type, int length)
            : base(type, length)
        {
        }

        public override int ConvertObject2Bits(object value, int startIndex, Byte[] request)
        {
            // A null value writes nothing and leaves those bytes as they were, but still returns
            // Length so the caller advances past the field.
            if (value == null)
                return Length;

            // IsInstanceOfType also accepts subclasses and interface implementations of Type, not
            // only the exact type.
            if (!Type.IsInstanceOfType(value))
                throw new ConvertBytesException(String.Format("类型不一致:应为{0},实际为{1}!", Type, value.GetType()));

            InnerConvertObject2Bits(value, startIndex, request);

            return Length;
        }

        protected abstract void InnerConvertObject2Bits(object returnValue, int startIndex, Byte[] request);
    }

    /// <summary>
    /// 表示一个简单类型转化方式
    /// </summary>
    public abstract class SimpleItemConverter<T> : SimpleItemConverter
    {
        protected SimpleItemConverter(int length)
            : base(typeof(T), length)
        {
        }

        public abstract T Bits2Object(int startIndex, Byte[] data);
        public override Object ConvertBits2Object(int startIndex, Byte[] request)
        {
            return Bits2Object(startIndex, request);
        }

        public abstract void Object2Bits(T value, int startIndex, Byte[] data);

        protected virtual int InnerGetLength(T value)
        {
            return Length;
        }

        protected override void InnerConvertObject2Bits(object returnValue, int startIndex, Byte[] request)
        {
            // The base method only calls this with a non-null value; falling back to default(T)
            // stops a direct null call from failing the unboxing cast when T is a value type.
            var value = default(T);
            if (returnValue != null)
                value = (T)returnValue;

            Object2Bits(value, startIndex, request);
        }
    }


    /// <summary>
    /// 表示一个带有小数位的数，假设某个类型要表示000.00度，可以构造new DecimalConverter(5,2,2)
    /// </summary>
    public class DecimalConverter : SimpleItemConverter<decimal>
    {
        private readonly int _integerLength;//供调试观察的整数部分的长度
        private readonly int _decimalLength;
        private readonly int _decimalPrecision;

        /// <summary>
        /// This is 10 raised to _decimalPrecision. For precision 2 it is 100, so the fractional
        /// field must hold 0 to 99.
        /// </summary>
        private readonly int _upperlimitDecimalValue;

        public DecimalConverter(int length, int decimalLength, int decimalPrecision)
            : base(length)
        {
            _decimalLength = decimalLength;
            _decimalPrecision = decimalPrecision;
            // The fraction must be shorter than the total so the integer part gets at least one
            // position. With (5,2,2) the integer part has length 3.
            if (!(decimalLength < Length))
                throw new ConvertBytesException(string.Format("必须有整数位!总长度为{0},小数长度为{1}", length, decimalLength));

            _integerLength = Length - decimalLength;//这个是整数部分的长度

            _upperlimitDecimalValue = Tools.Power(10, _decimalPrecision);
        }

        /// <summary>
        /// 将字节数组的一部分转化为小数主要是比如00000.00
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override decimal Bits2Object(int startIndex, Byte[] data)
        {
            int integer = IntegerConverter.From(startIndex, _integerLength, data);
            int decimals = IntegerConverter.From(_integerLength + startIndex, _decimalLength, data);

            // The fraction is checked against precision, not field length. For precision 2, a
            // value of 100 or more would spill into the integer part, so it is rejected.
            if (decimals > _upperlimitDecimalValue - 1)
                throw new ConvertBytesException(string.Format("小数部分不能大于{0}", _upperlimitDecimalValue - 1));

            // With precision 2, if the fields read as 123 and 45, the result is 123 + 45/100 =
            // 123.45.
            return integer + (decimal)decimals / _upperlimitDecimalValue;
        }

        /// <summary>
        /// 将小数写入字节数组的一部分
        /// </summary>
        /// <param name="value"></param>
        /// <param name="startIndex"></param>
        /// <param name="data"></param>
        public override void Object2Bits(decimal value, int startIndex, Byte[] data)
        {
            var integer = (int)decimal.Floor(value);
            // The fraction is truncated, not rounded: 12.345 at precision 2 gives integer 12 and
            // (0.345 * 100) = 34.5, which becomes 34. Because Floor is used, -1.25 splits into -2
            // and 75.
            var decimals = (int)((value - decimal.Floor(value)) * _upperlimitDecimalValue);

            IntegerConverter.To(integer, startIndex, _integerLength, data);
            IntegerConverter.To(decimals, startIndex + _integerLength, _decimalLength, data);
        }
    }
}
