/*
 * Writes a byte array into a target buffer unchanged at the given index and reports the array's
 * own length as its size; reading back returns null.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    public class BytesConverter : SimpleItemConverter<byte[]>
    {
        public BytesConverter()
            : base(0)
        { }

        public override byte[] Bits2Object(int index, byte[] data)
        {
            return null;
        }

        protected override int InnerGetLength(byte[] value)
        {
            return value.Length;
        }

        public override void Object2Bits(byte[] value, int index, byte[] data)
        {
            Array.Copy(value, 0, data, index, value.Length);
        }
    }
}
