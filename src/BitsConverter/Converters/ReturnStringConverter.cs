/*
 * Converts a string to bytes in Constants.DefaultEncoding. The instance members cast the object to
 * string and call static helpers, which other code can also call directly.
 */
using System;
using System.Text;

namespace Migrant.BitsConverter.Converters
{
    public class ReturnStringConverter : IObject2BitsConvert
    {
        private static readonly Type _Type = typeof(string);

        public Type Type
        {
            get { return _Type; }
        }

        public int GetLength(object value)
        {
            return GetLengthOfText((string)value);
        }

        public int ConvertObject2Bits(object value, int startIndex, byte[] request)
        {
            return ConvertObject2BitsOfText((string)value, startIndex, request);
        }

        public static int GetLengthOfText(string value)
        {
            // A null string counts as zero bytes, so GetLength and the write both report 0 for it.
            if (value == null)
                return 0;

            return Constants.DefaultEncoding.GetByteCount(value);
        }

        public static int ConvertObject2BitsOfText(string value, int startIndex, byte[] request)
        {
            if (value == null)
                return 0;

            // Returns the number of bytes written. request must have room for them from startIndex
            // onward, or Encoding.GetBytes throws.
            return Constants.DefaultEncoding.GetBytes(value, 0, value.Length, request, startIndex);
        }
    }
}
