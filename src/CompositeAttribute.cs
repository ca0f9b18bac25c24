/*
 * Attribute for a class, property, parameter or return value that converts it through a
 * CompositeItemConverter built from the given type.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue,
        AllowMultiple = false, Inherited = false)]
    public class CompositeAttribute : ItemAttribute
    {
        public CompositeAttribute(Type type)
            : base(new CompositeItemConverter(type))
        {
        }
    }
}
