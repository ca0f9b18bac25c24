/*
 * Reads and writes fixed-length text in Constants.DefaultEncoding, zero-padded on write. The
 * static From and To are also called directly by other converters.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 定长的GB2312文本,不足的字节用0填充。
    /// </summary>
    public class GB2312Converter : SimpleItemConverter<string>
    {
        public GB2312Converter(int length)
            : base(length)
        {
        }

        public override string Bits2Object(int startIndex, byte[] data)
        {
            return From(startIndex, Length, data);
        }

        public override void Object2Bits(string value, int startIndex, byte[] data)
        {
            To(value, startIndex, Length, data);
        }

        public static string From(int startIndex, int length, byte[] data)
        {
            // The text ends at the first zero byte inside the field, or spans the whole field if
            // there is none. Trailing spaces are then trimmed, so "AB" followed by spaces reads as
            // "AB".
            var count = Array.IndexOf(data, (byte)0, startIndex, length);
            count = count < 0 ? length : count - startIndex;
            return Constants.DefaultEncoding.GetString(data, startIndex, count).TrimEnd(' ');
        }

        public static void To(string value, int startIndex, int length, byte[] data)
        {
            var bytes = Constants.DefaultEncoding.GetBytes(value ?? string.Empty);
            // Text that is too long throws before the field is touched. A null value writes an
            // all-zero field.
            if (bytes.Length > length)
                throw new ConvertBytesException(string.Format("文本\"{0}\"的长度{1}超过了{2}!", value, bytes.Length, length));
            // Clearing the field first leaves zeros after shorter text, and From treats the first
            // zero as the end of the text.
            Tools.Fill(0, startIndex, length, data);
            Array.Copy(bytes, 0, data, startIndex, bytes.Length);
        }
    }
}
