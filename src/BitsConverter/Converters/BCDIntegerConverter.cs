/*
 * Converts a non-negative int to and from BCD in a fixed number of bytes, and checks every write
 * against a maximum.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// BCD码表示的整数。
    /// </summary>
    public class BCDIntegerConverter : SimpleItemConverter<int>
    {
        private readonly int _maxValue;

        public BCDIntegerConverter(int length, int maxValue)
            : base(length)
        {
            _maxValue = maxValue;
        }

        public BCDIntegerConverter(int length)
            : this(length, Tools.Power(10, Math.Min(2 * length, 9)) - 1)
        {
        }

        public override int Bits2Object(int startIndex, byte[] data)
        {
            return From(startIndex, Length, data);
        }

        public override void Object2Bits(int value, int startIndex, byte[] data)
        {
            // An out-of-range value throws ConvertBytesException before any byte is written.
            if (value < 0 || value > _maxValue)
                throw new ConvertBytesException(string.Format("值{0}不在[0,{1}]范围内", value, _maxValue));
            To(value, startIndex, Length, data);
        }

        public static int From(int startIndex, int length, byte[] data)
        {
            return BCD.From(startIndex, length, data);
        }

        public static void To(int value, int startIndex, int length, byte[] data)
        {
            // Writes 2 × length digits, two per byte.
            BCDDigitalsConverter.To(value, 2 * length, startIndex, length, data);
        }
    }
}
