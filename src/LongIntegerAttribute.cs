/*
 * Marks a property, parameter or return value as a long integer of the given byte size, converted
 * by a LongIntegerConverter.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 长整数。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class LongIntegerAttribute : ItemAttribute
    {
        public LongIntegerAttribute(LongIntegerBtyes bytes)
            : base(new LongIntegerConverter(bytes))
        {
        }
    }
}
