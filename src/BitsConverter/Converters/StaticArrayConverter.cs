/*
 * Converts fixed-count arrays to and from bytes, with items stored back to back, each
 * ItemConverter.Length bytes wide. Reading always builds an array of exactly count items; writing
 * accepts shorter arrays, rejects longer ones and returns the full width either way.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 项数固定的数组。
    /// </summary>
    public class StaticArrayConverter : ArrayItemConverter
    {
        private readonly int _count;

        public StaticArrayConverter(Type itemType, int count)
            : base(itemType, 0)
        {
            _count = count;
            // For example, 30 items of 4 bytes each give a Length of 120.
            Length = count * ItemConverter.Length;
        }

        /// <summary>
        /// 由动态数组的项数生成。
        /// </summary>
        public bool FromDynamicArray { get; set; }

        public override object ConvertBits2Object(int startIndex, byte[] request)
        {
            var array = Array.CreateInstance(ItemConverter.Type, _count);
            for (var i = 0; i < _count; i++)
                array.SetValue(ItemConverter.ConvertBits2Object(startIndex + i * ItemConverter.Length, request), i);
            return array;
        }

        public override int ConvertObject2Bits(object value, int startIndex, byte[] request)
        {
            // A null value writes nothing but still returns the full width.
            if (value == null) return Length;
            var array = (Array)value;
            if (array.Length > _count)
                throw new ConvertBytesException(string.Format("数组的长度{0}超过了{1}!", array.Length, _count));
            ConvertItems(array, startIndex, request);
            return Length;
        }
    }
}
