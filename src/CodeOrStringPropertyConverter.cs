/*
 * Reads a text field as a Code when, after trimming spaces, it holds only digits, and as a plain
 * string otherwise; writing sends each side to the matching Code or string converter.
 */
using System.Collections.Generic;

namespace Migrant
{
    public class CodeOrStringPropertyConverter : PropertyConverter<Or<Code, string>>
    {
        protected override Or<Code, string> InnerFrom(string value, int length)
        {
            value = value.Trim(new[]{' '});
            // IsDigits returns true when there are no characters, so an all-space field becomes a
            // Code rather than a string.
            return IsDigits(value) ? new Or<Code, string>(new Code(value)) : value;
        }

        private static bool IsDigits(IEnumerable<char> value)
        {
            foreach (char c in value)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }

        protected override string InnerTo(Or<Code, string> value, int length)
        {
            return value.IsT1ElseT2 ? CodePropertyConverter.Value2Text(value.GetValueOrDefaultOfT1(), length) : StringPropertyConverter.To(value.GetValueOrDefaultOfT2(), length);
        }
    }
}
