/*
 * Packs an int into its Length bytes most significant byte first, and reads it back the same way.
 * The IntegerBtyes value cast to int is the byte count. Writes are checked against a minimum and
 * maximum, while reads are not checked.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 将Bits转换为Integer。
    /// </summary>
    public class IntegerConverter : SimpleItemConverter<int>
    {
        private readonly int _maxValue;
        private readonly int _minValue;

        /// <summary>
        /// 实例化IntegerConverter。
        /// </summary>
        public IntegerConverter(IntegerBtyes length, int minValue, int maxValue)
            : base((int)length)
        {
            _minValue = minValue;
            // Caps the maximum at Tools.Power(256, Length) - 1, for example 65535 for two bytes;
            // four bytes use int.MaxValue instead.
            _maxValue = Math.Min(maxValue, length == IntegerBtyes._4 ? int.MaxValue : Tools.Power(256, Length) - 1);
        }

        /// <summary>
        /// 实例化IntegerConverter。
        /// </summary>
        public IntegerConverter(IntegerBtyes length)
            : this(length, length == IntegerBtyes._4 ? int.MinValue : 0, int.MaxValue)
        { }

        public override int Bits2Object(int startIndex, byte[] data)
        {
            return From(startIndex, Length, data);
        }

        public override void Object2Bits(int value, int startIndex, byte[] data)
        {
            // Out-of-range values throw before any byte is written.
            if (value < _minValue || value > _maxValue)
                throw new ConvertBytesException(string.Format("值{0}不在[{1},{2}]范围内", value, _minValue, _maxValue));
            To(value, startIndex, Length, data);
        }



        /// <summary>
        /// 从二进制数据中得到整数。
        /// </summary>
        public static int From(int startIndex, int length, byte[] data)
        {
            // Each byte is shifted in from the right: bytes 0x01 0x02 give 258. With four bytes
            // and a first byte of 0x80 or more, the result is negative.
            var value = 0;
            for (var i = 0; i < length; i++)
            {
                value <<= 8;
                value |= data[startIndex + i];
            }
            return value;
        }

        /// <summary>
        /// 将整数写入二进制数据。
        /// </summary>
        public static void To(int value, int startIndex, int length, byte[] data)
        {
            var arrayLength = startIndex + length;
            // The bounds check comes first, so a too-short array is never partly written.
            if (arrayLength > data.Length)
                throw new IndexOutOfRangeException(string.Format("数据越界,不应小于{0},实际为{1}.", arrayLength, data.Length));
            for (var i = 0; i < length; i++)
            {
                // For length 2, i=0 shifts by 8 and i=1 by 0, so 258 is written as 0x01 0x02.
                var offset = 8 * (length - i - 1);
                data[startIndex + i] = (byte)(value >> offset & 0xFF);
            }
        }
    }
}
