/*
 * Reads and writes one byte at a buffer index, declaring a width of one to its base.
 */
namespace Migrant.BitsConverter.Converters
{
    public class ByteConverter : SimpleItemConverter<byte>
    {
        public ByteConverter()
            : base(1)
        {
        }

        public override byte Bits2Object(int index, byte[] data)
        {
            // An index outside data throws IndexOutOfRangeException.
            return data[index];
        }

        public override void Object2Bits(byte value, int index, byte[] data)
        {
            data[index] = value;
        }
    }
}
