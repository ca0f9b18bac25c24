/*
 * Reads and writes a big-endian long whose byte count is the numeric value of LongIntegerBtyes.
 */
namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 长整数(高位在前)。
    /// </summary>
    public class LongIntegerConverter : SimpleItemConverter<long>
    {
        public LongIntegerConverter(LongIntegerBtyes length)
            : base((int)length)
        {
        }

        public override long Bits2Object(int startIndex, byte[] data)
        {
            long value = 0;
            for (var i = 0; i < Length; i++)
                value = value << 8 | data[startIndex + i];
            return value;
        }

        public override void Object2Bits(long value, int startIndex, byte[] data)
        {
            for (var i = 0; i < Length; i++)
                data[startIndex + i] = (byte)(value >> 8 * (Length - i - 1) & 0xFF);
        }
    }
}
