/*
 * Converts a decimal to and from fixed-width text padded with spaces.
 */
using Migrant;
using System;

namespace Migrant
{
    public class DecimalPropertyConverter : PropertyConverter<decimal>
    {
        protected override decimal InnerFrom(string value, int length)
        {
            return decimal.Parse(value.Trim(' '));
        }

        protected override string InnerTo(decimal value, int length)
        {
            // Formats with two decimals and pads on the left up to length without cutting longer
            // text; for example, 3.5 with length 8 gives "    3.50".
            return value.ToString("f2").PadLeft(length, ' ');
        }
    }
}
