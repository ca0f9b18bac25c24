/*
 * Converts nullable decimals to and from space-padded text; blank or all-space text reads back as
 * null.
 */
using System;

namespace Migrant
{
    public class NullabeDecimalPropertyConverter : PropertyConverter<decimal?>
    {
        protected override decimal? InnerFrom(string value, int length)
        {
            string text = value.Trim(new[] { ' ' });
            return !string.IsNullOrEmpty(text) ? decimal.Parse(text) : new decimal?();
        }

        protected override string InnerTo(decimal? value, int length)
        {
            // Writes two decimals, right-aligned: 3.5 with length 8 gives "    3.50", and null
            // gives eight spaces.
            string content = value.HasValue ? value.Value.ToString("f2") : string.Empty;
            return content.PadLeft(length, ' ');
        }
    }
}
