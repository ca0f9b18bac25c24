/*
 * Reads and writes packed BCD, where each byte holds two decimal digits, high nibble first. A
 * nibble above 9 ends the digits, and 0xA is the filler for unused nibbles, so a byte of 0xAA
 * marks an empty field. From turns the digits into an int and Bytes2Text turns them into a digit
 * string. IsBCD checks a whole range, while IsSimpleBCD looks at a single nibble. Fill writes the
 * empty marker that Bytes2Text tests for.
 */
using System.Collections.Generic;

namespace Migrant.BitsConverter.Converters
{
    public static class BCD
    {
        public static int From(int startIndex, int length, byte[] data)
        {
            // The range must lie within data; for example, startIndex 3 and length 2 need at least
            // 5 bytes.
            if (startIndex + length > data.Length)
                throw new ConvertBytesException(string.Format("长度不够!,至少要{0},实际为{1}.", startIndex + length, data.Length));

            // Only the leading byte's high nibble is tested here, so later bytes with nibbles from
            // 11 to 15 still reach the loop and simply end it.
            if (!IsSimpleBCD(startIndex, length, data))
                throw new System.ApplicationException("BCD码的无效位必须用0xa填充");

            int result = 0;
            // checked makes a digit run too long for an int throw OverflowException; for example,
            // bytes 0x12 0x3A give 1, 12, 123, and then the 0xA nibble stops the loop with 123.
            checked
            {
                for (int i = 0; i < length; i++)
                {
                    var @byte = data[startIndex + i];
                    var p1 = (@byte >> 4) & 0x0f;
                    if (p1 > 9)
                    {
                        break;
                    }

                    result *= 10;
                    result += p1;

                    var p2 = @byte & 0x0f;
                    if (p2 > 9)
                    {
                        break;
                    }

                    result *= 10;
                    result += p2;
                }
            }

            return result;
        }

        public static bool IsSimpleBCD(int startIndex, int length, byte[] data)
        {
            // length is not used; the result depends on the first byte alone.
            return IsSimpleBCD(data[startIndex]);
        }

        public static bool IsSimpleBCD(int @byte)
        {
            var left = @byte >> 4;
            var p1 = left & 0x0f;
            return p1 <= 10;
        }

        public static bool IsBCD(int startIndex, int length, byte[] data)
        {
            // Once a 0xA nibble appears, every later nibble in the range must also be 0xA; for
            // example, 0x12 0x3A passes, while 0x1A 0x23 fails at the 2.
            bool ignore = false;
            for (int i = 0; i < length; i++)
            {
                var @byte = data[startIndex + i];

                var p1 = (@byte >> 4) & 0x0f;
                if (ignore)
                {
                    if (p1 != 0x0a)
                        return false;
                }
                else
                {
                    if (!IsBCD(p1))
                        return false;

                    if (p1 == 0x0a)
                        ignore = true;
                }

                var p2 = @byte & 0x0f;
                if (ignore)
                {
                    if (p2 != 0x0a)
                        return false;
                }
                else
                {
                    if (!IsBCD(p2))
                        return false;

                    if (p2 == 0x0a)
                        ignore = true;
                }

            }
            return true;
        }

        public static bool IsBCD(int code)
        {
            return code <= 10;
        }

        public static bool IsSimpleEmpty(int startIndex, byte[] bytes)
        {
            return bytes[startIndex] == 0xaa;
        }

        private static readonly char[] Mapping = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        public static void Fill(int startIndex, int length, byte[] data)
        {
            Tools.Fill(0xaa, startIndex, length, data);
        }

        public static string Bytes2Text(int startIndex, int length, byte[] data)
        {
            // Checking the marker first returns an empty string for a filled field, where
            // InnerBytes2Text would throw for finding no digits.
            if (IsSimpleEmpty(startIndex, data))
            {
                return string.Empty;
            }

            return InnerBytes2Text(startIndex, length, data);
        }

        private static string InnerBytes2Text(int startIndex, int length, byte[] data)
        {

            var chars = new List<char>(length * 2);
            int i = 0;
            for (; i < length; i++)
            {
                var @byte = data[startIndex + i];
                var p1 = (@byte >> 4) & 0x0f;
                if (p1 > 9)
                {
                    break;
                }

                chars.Add(Mapping[p1]);
                var p2 = @byte & 0x0f;
                if (p2 > 9)
                {
                    break;
                }

                chars.Add(Mapping[p2]);
            }

            var result = new string(chars.ToArray());

            // A range that starts with a nibble above 9, such as 0xA5, yields no digits and is
            // rejected here.
            if (result.Length == 0)
                throw new System.FormatException("BCD码中没有数字!");
            return result;
        }
    }
}
