/*
 * Attribute that binds a class, property, parameter or return value to a StaticArrayConverter
 * built from an element type and a fixed count.
 */
using System;
using JetBrains.Annotations;
using Migrant.BitsConverter;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 静态向量化特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue,
        AllowMultiple = false, Inherited = false)]
    [MeansImplicitUse]
    public class StaticArrayAttribute : ArrayAttribute
    {
        /// <summary>
        /// Type and count go straight into the converter, with no checks on either here.
        /// </summary>
        public StaticArrayAttribute([NotNull] Type type, int count)
            : base(new StaticArrayConverter(type, count))
        {
        }
    }
}
