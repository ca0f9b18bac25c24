/*
 * Reserved bytes: reading yields null, and writing leaves the buffer alone but still returns
 * Length, so callers advance past the gap.
 */
namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 保留的字节:读时忽略,写时不动。
    /// </summary>
    public class IgnoreConverter : ItemConverter
    {
        public IgnoreConverter(int length)
            : base(typeof(object), length)
        {
        }

        public override object ConvertBits2Object(int startIndex, byte[] request)
        {
            return null;
        }

        public override int ConvertObject2Bits(object value, int startIndex, byte[] request)
        {
            return Length;
        }
    }
}
