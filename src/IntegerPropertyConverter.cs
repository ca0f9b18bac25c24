/*
 * Converts int and long values to and from right-aligned decimal text. Reading trims spaces;
 * writing pads with spaces.
 */
namespace Migrant
{
    public class IntegerPropertyConverter : PropertyConverter<int>
    {
        protected override int InnerFrom(string value, int length)
        {
            // Only spaces are trimmed, so an empty or all-space field makes int.Parse throw.
            return int.Parse(value.Trim(' '));
        }

        protected override string InnerTo(int value, int length)
        {
            return value.ToString().PadLeft(length, ' ');
        }
    }

    public class LongIntegerPropertyConverter : PropertyConverter<long>
    {
        protected override long InnerFrom(string value, int length)
        {
            return long.Parse(value.Trim(' '));
        }

        protected override string InnerTo(long value, int length)
        {
            // Example: 42 at width 5 gives "   42"; a longer number is not cut.
            return value.ToString().PadLeft(length, ' ');
        }
    }
}
