/*
 * Base for converters of arrays whose elements are composite objects. It reports the array type
 * and holds one CompositeItemConverter for the element type, and ConvertItems applies that
 * converter to each element in turn.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 数组转换器的基类,数组的项是复合项。
    /// </summary>
    public abstract class ArrayItemConverter : ItemConverter
    {
        protected ArrayItemConverter(Type type, int length)
            : base(type.MakeArrayType(), length)
        {
            ItemConverter = new CompositeItemConverter(type);
        }

        /// <summary>
        /// 数组项的转换器。
        /// </summary>
        public ItemConverter ItemConverter { get; private set; }

        /// <summary>
        /// 按顺序写入数组的各项,返回写入的字节数。
        /// </summary>
        public int ConvertItems(Array array, int startIndex, byte[] request)
        {
            // Each element is written directly after the previous one, so every element's offset
            // depends on the byte counts returned for the elements before it.
            var length = 0;
            foreach (var item in array)
                length += ItemConverter.ConvertObject2Bits(item, startIndex + length, request);
            return length;
        }
    }
}
