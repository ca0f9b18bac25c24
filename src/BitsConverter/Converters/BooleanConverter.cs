/*
 * Converts a bool to and from one byte: the instance methods delegate to the static From and To,
 * which read or write data[startIndex] directly.
 */
namespace Migrant.BitsConverter.Converters
{
    public class BooleanConverter : SimpleItemConverter<bool>
    {
        public BooleanConverter()
            : base(1)
        {
        }

        public override bool Bits2Object(int index, byte[] data)
        {
            return From(index, data);
        }

        public override void Object2Bits(bool value, int index, byte[] data)
        {
            To(value, index, data);
        }

        public static bool From(int startIndex, byte[] data)
        {
            byte b = data[startIndex];
            // Any set bit other than the lowest rejects the byte, so only 0 (false) and 1 (true)
            // pass; for example 2 gives 2 & 0xFE = 2 and throws.
            if ((b & 0xFE) != 0)
            {
                throw new ConvertBytesException(string.Format("表示Boolean的字节只能为\"0\"或\"1\"!,而不能为{0},Index : {1}!", b,
                                                              startIndex));
            }
            return b != 0;
        }

        public static void To(bool value, int startIndex, byte[] data)
        {
            data[startIndex] = value ? (byte) 1 : (byte) 0;
        }
    }
}
