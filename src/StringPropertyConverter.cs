/*
 * Converts strings to and from space-padded fixed-width fields.
 */
namespace Migrant
{
    public class StringPropertyConverter : PropertyConverter<string>
    {
        protected override string InnerFrom(string value, int length)
        {
            return value.TrimEnd(' ');
        }

        protected override string InnerTo(string value, int length)
        {
            return To(value, length);
        }

        /// <summary>
        /// 用空格把文本补足到指定的字节数。
        /// </summary>
        public static string To(string value, int length)
        {
            value = value ?? string.Empty;
            var count = Constants.DefaultEncoding.GetByteCount(value);
            // Pads by byte count, not characters: 3 bytes with length 5 gains 2 spaces; text at or
            // over length is returned uncut.
            return count < length ? value + new string(' ', length - count) : value;
        }
    }
}
