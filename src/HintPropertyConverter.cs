/*
 * Converts Hint values to and from fixed-width text, choosing between a code hint and a text hint.
 */
using System;

namespace Migrant
{
    public class HintPropertyConverter : PropertyConverter<Hint>
    {
        protected override Hint InnerFrom(string value, int length)
        {
            value = value.Trim(new[] { ' ' });
            int result;
            // Only spaces are trimmed. Text that int.TryParse accepts, such as "12", becomes a
            // Code hint built from the trimmed text, and anything else, such as "ab", becomes a
            // text hint.
            return int.TryParse(value, out result) ? new Hint(new Code(value)) : new Hint(value);
        }

        protected override string InnerTo(Hint value, int length)
        {
            return value.IsStringElseCode
                       ? StringPropertyConverter.To(value.GetText(), length)
                       : CodePropertyConverter.Value2Text(value.GetCode(), 4).PadRight(length);
        }
    }
}
