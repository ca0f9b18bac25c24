/*
 * Base for item converters, holding the target type and the byte length. Subclasses implement both
 * conversion directions, and writing returns the number of bytes used.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 项转换器的基类。
    /// </summary>
    public abstract class ItemConverter : IItemConvert
    {
        protected ItemConverter(Type type, int length)
        {
            Type = type;
            Length = length;
        }

        public Type Type { get; private set; }

        public int Length { get; protected set; }

        public abstract object ConvertBits2Object(int startIndex, byte[] request);

        public abstract int ConvertObject2Bits(object value, int startIndex, byte[] request);

        /// <summary>
        /// The address and endIndex are ignored; only startIndex is passed on.
        /// </summary>
        public object ConvertBits2Object(Code address, int startIndex, int endIndex, byte[] request)
        {
            return ConvertBits2Object(startIndex, request);
        }
    }
}
