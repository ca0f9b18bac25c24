/*
 * Abstract base for array-style item attributes; it adds no behaviour of its own and passes its
 * subclass's converter straight to ItemAttribute.
 */
using System;
using JetBrains.Annotations;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 向量化字段特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    [MeansImplicitUse]
    public abstract class ArrayAttribute : ItemAttribute
    {
        /// <summary>
        /// Protected, so only subclasses choose the converter.
        /// </summary>
        protected ArrayAttribute(IItemConvert converter)
            : base(converter)
        {
        }
    }
}
