/*
 * Holds a digit string as a value compared by its text, so two instances with equal Text are equal
 * and hash alike.
 */
namespace Migrant
{
    /// <summary>
    /// 编码(数字串),按值比较。
    /// </summary>
    public class Code
    {
        public Code(string text)
        {
            // Null becomes empty, so Text is never null and HasValue is false for such a code.
            Text = text ?? string.Empty;
        }

        /// <summary>
        /// new Code(42) has Text "42"; no padding is added here.
        /// </summary>
        public Code(long value)
            : this(value.ToString())
        {
        }

        public string Text { get; private set; }

        public bool HasValue
        {
            get { return Text.Length > 0; }
        }

        /// <summary>
        /// Throws on empty text, on non-digits and on numbers beyond the long range, so check
        /// HasValue first.
        /// </summary>
        public long ToInteger()
        {
            return long.Parse(Text);
        }

        public static explicit operator Code(long value)
        {
            return new Code(value);
        }

        public override bool Equals(object obj)
        {
            var code = obj as Code;
            return code != null && code.Text == Text;
        }

        public override int GetHashCode()
        {
            return Text.GetHashCode();
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
