/*
 * Provides the byte-level half of EnumConverter. The field length is the numeric value of the
 * IntegerBtyes argument, and the enum's integer is read and written through IntegerConverter.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 以整数(高位在前)表示的枚举。
    /// </summary>
    public class IntegerEnumConverter : EnumConverter
    {
        public IntegerEnumConverter(IntegerBtyes bytes, Type enumType)
            : base((int)bytes, enumType)
        {
        }

        protected override int InnerConvertParameter(int startIndex, byte[] request)
        {
            return IntegerConverter.From(startIndex, Length, request);
        }

        protected override void InnerConvertReturnValue(int returnValue, int startIndex, byte[] request)
        {
            IntegerConverter.To(returnValue, startIndex, Length, request);
        }
    }
}
