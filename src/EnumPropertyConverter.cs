/*
 * Converts an enum value to and from right-aligned digits of its underlying number.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 基础类型为int的枚举。
    /// </summary>
    public class EnumPropertyConverter : IPropertyConverter
    {
        public EnumPropertyConverter(Type enumType)
        {
            Type = enumType;
        }

        public Type Type { get; private set; }

        public object From(string value, int length)
        {
            // Spaces are trimmed and only numbers that match a defined member are accepted. For
            // example, "  3" for an enum without 3 throws ParseTextException, while non-numeric
            // text throws from int.Parse.
            var result = Enum.ToObject(Type, int.Parse(value.Trim(' ')));
            if (!Enum.IsDefined(Type, result))
                throw new ParseTextException(string.Format("值:{0}不是类型{1}的有效值!", value, Type));
            return result;
        }

        public string To(object value, int length)
        {
            // Writes the number, not the member name; the result is padded to the width but never
            // cut.
            return Convert.ToInt32(value).ToString().PadLeft(length, ' ');
        }
    }
}
