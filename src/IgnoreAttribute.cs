/*
 * Attribute for a property or parameter that hands ItemAttribute an IgnoreConverter spanning the
 * given length.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple=false, Inherited=false)]
    public class IgnoreAttribute : ItemAttribute
    {
        public IgnoreAttribute(int length) : base(new IgnoreConverter(length))
        {
        }
    }
}
