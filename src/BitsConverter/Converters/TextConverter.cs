/*
 * Wraps fixed-length GB2312 text in a Text subclass. Reading builds a new T with Value set;
 * writing casts T to string and relies on GB2312Converter.To for zero padding and the length
 * check.
 */
namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 以GB2312文本表示的文本类型。
    /// </summary>
    public class TextConverter<T> : SimpleItemConverter<T> where T : Text, new()
    {
        public TextConverter(int length)
            : base(length)
        {
        }

        public override T Bits2Object(int startIndex, byte[] data)
        {
            return new T { Value = GB2312Converter.From(startIndex, Length, data) };
        }

        public override void Object2Bits(T value, int startIndex, byte[] data)
        {
            GB2312Converter.To((string)value, startIndex, Length, data);
        }
    }
}
