/*
 * Converts between fixed-width text and Code. Reading trims spaces and accepts digits only;
 * writing left-pads with zeros, or gives all spaces for an empty code.
 */
namespace Migrant
{
    public class CodePropertyConverter : PropertyConverter<Code>
    {
        protected override Code InnerFrom(string value, int length)
        {
            // Only spaces are trimmed. An all-space field becomes an empty Code, which writes back
            // as spaces.
            value = value.Trim(' ');
            foreach (var c in value)
                if (!char.IsDigit(c))
                    throw new ParseTextException(string.Format("Code必由数字组成!,实际为{0}", value));
            return new Code(value);
        }

        protected override string InnerTo(Code value, int length)
        {
            return Value2Text(value, length);
        }

        /// <summary>
        /// 编码左补0到指定长度,空编码为空格。
        /// </summary>
        public static string Value2Text(Code value, int length)
        {
            // Example: Code "42" at length 6 gives "000042". A text longer than the length is not
            // cut.
            return value == null || !value.HasValue ? new string(' ', length) : value.Text.PadLeft(length, '0');
        }
    }
}
