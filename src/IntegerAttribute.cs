/*
 * Marks a property, parameter or return value as an integer of the given byte size. A minimum and
 * maximum can also be given, and these are passed to the IntegerConverter.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 整数。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class IntegerAttribute : ItemAttribute
    {
        public IntegerAttribute(IntegerBtyes bytes)
            : base(new IntegerConverter(bytes))
        {
        }

        public IntegerAttribute(IntegerBtyes bytes, int minValue, int maxValue)
            : base(new IntegerConverter(bytes, minValue, maxValue))
        {
        }
    }
}
