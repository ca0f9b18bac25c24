/*
 * Parses a digit-only field after trimming trailing spaces and throws ParseTextException on any
 * other character. It writes Digitals back as text right-padded with spaces, treating a null value
 * or null text as empty, so "12" at length 4 becomes "12" plus two spaces.
 */
using System;

namespace Migrant
{
    public class DigitalsPropertyConverter:PropertyConverter<Digitals>
    {
        protected override Digitals InnerFrom(string value, int length)
        {
            value = value.TrimEnd(new char[]{' '});
            foreach (char c in value)
                if (!char.IsDigit(c))
                    throw new ParseTextException(string.Format("Digitals必由数字组成!,实际为{0}", value));
            return new Digitals(value.ToLower());
        }

        protected override string InnerTo(Digitals digitals, int length)
        {
            string text = digitals == null ? string.Empty : digitals.Text ?? string.Empty;
            return text.PadRight(length, ' ');
        }
    }
}
