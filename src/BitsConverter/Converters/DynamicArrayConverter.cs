/*
 * Handles arrays whose element count is written before the items as an integer of Length bytes,
 * and that count must lie between _minNumber and _maxNumber inclusive. Reading decodes and checks
 * the count, then returns a StaticArrayConverter for the item type sized to that count and marked
 * FromDynamicArray, which handles the items themselves. Writing checks the value's type and
 * length, writes the count prefix and then writes the items through ConvertItems.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    public class DynamicArrayConverter : ArrayItemConverter
    {
        private readonly int _maxNumber, _minNumber;

        public DynamicArrayConverter(Type type, int length, int maxNumber, int minNumber)
            : base(type, length)
        {
            _maxNumber = maxNumber;
            _minNumber = minNumber;
        }

        public override object ConvertBits2Object(int startIndex, byte[] request)
        {
            int number = IntegerConverter.From(startIndex, Length, request);
            if (number > _maxNumber || number < _minNumber)
                throw new ConvertBytesException(string.Format("数组的长度{0}不在[{1},{2}]范围内", number, _minNumber,
                                                              _maxNumber));
            return new StaticArrayConverter(ItemConverter.Type, number) {FromDynamicArray = true};
        }

        public override int ConvertObject2Bits(object value, int startIndex, byte[] request)
        {
            if (value == null)
                throw new ConvertBytesException(string.Format("数组不能为空! Type:{0}", Type));
            if (!Type.IsInstanceOfType(value))
                throw new ConvertBytesException(string.Format("类型不一致:应为{0},实际为{1}!", Type, value.GetType()));

            Array array = (Array) value;
            int length = array.Length;

            if (length > _maxNumber || length < _minNumber)
                throw new ConvertBytesException(string.Format("数组的长度{0}不在[{1},{2}]范围内", length, _minNumber,
                                                              _maxNumber));
            IntegerConverter.To(array.Length, startIndex, Length, request);
            // The prefix takes Length bytes, so the items start right after it; with a 1-byte
            // prefix and ConvertItems returning 6, the result is 7.
            return Length + ConvertItems(array, startIndex + Length, request);
        }
    }
}
