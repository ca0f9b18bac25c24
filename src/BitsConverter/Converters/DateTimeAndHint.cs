/*
 * Pairs a creation timestamp with hint text, and writes the pair as a 7-byte BCD time followed by
 * the hint.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 当前时间和一段提示文本。
    /// </summary>
    public class DateTimeAndHint
    {
        public DateTimeAndHint(string hint)
        {
            // The time is captured at construction, so the value sent is when the object was made,
            // not when it is converted.
            DateTime = DateTime.Now;
            Hint = hint;
        }

        public DateTime DateTime { get; private set; }

        public string Hint { get; private set; }
    }

    /// <summary>
    /// 7字节BCD码时间后接提示文本。
    /// </summary>
    public class BCDDateTime7AndHintConverter : IObject2BitsConvert
    {
        public Type Type
        {
            get { return typeof(DateTimeAndHint); }
        }

        public int ConvertObject2Bits(object value, int startIndex, byte[] request)
        {
            var target = (DateTimeAndHint)value;
            BCDDateTime7Converter.To(target.DateTime, startIndex, request);
            // The returned count is the 7 time bytes plus however many bytes the hint text took.
            return 7 + ReturnStringConverter.ConvertObject2BitsOfText(target.Hint, startIndex + 7, request);
        }
    }
}
