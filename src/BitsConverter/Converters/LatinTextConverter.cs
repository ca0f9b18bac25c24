/*
 * Reads and writes a LatinText value as a fixed-width field of Length bytes at the given index,
 * handing both directions to GB2312Converter.
 */
namespace Migrant.BitsConverter.Converters
{
    public class LatinTextConverter : SimpleItemConverter<LatinText>
    {
        public LatinTextConverter(int length) : base(length)
        { }
        public override LatinText Bits2Object(int index, byte[] data)
        {           
            return GB2312Converter.From(index, Length, data);           
        }

        public override void Object2Bits(LatinText value, int index, byte[] data)
        {
            GB2312Converter.To((string)value, index, Length, data);
        }
    }
}
