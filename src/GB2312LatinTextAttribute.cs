/*
 * Marks a property, parameter or return value as fixed-length text, giving ItemAttribute a
 * LatinTextConverter built with the given length.
 */
using System;

using Migrant.BitsConverter.Converters;

namespace Migrant
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class GB2312LatinTextAttribute : ItemAttribute
    {
        public GB2312LatinTextAttribute(int length)
            : base(new LatinTextConverter(length))
        { }
    }
}
