/*
 * Marks a property, parameter or return value to be encoded as a decimal with a fixed precision,
 * giving ItemAttribute a FixedDecimalConverter built from that precision.
 */
using System;

using Migrant.BitsConverter;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class FixedDecimalAttribute : ItemAttribute
    {
        public FixedDecimalAttribute(int decimalPrecision)
            : base(new FixedDecimalConverter(decimalPrecision))
        { }
    }
}
