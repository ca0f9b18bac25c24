/*
 * Attribute that gives a property, parameter or return value a GB2312Converter of the given
 * length.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 特殊的2字节编码特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class GB2312Attribute : ItemAttribute
    {
        /// <summary>
        /// The length goes to the converter unchecked.
        /// </summary>
        public GB2312Attribute(int length)
            : base(new GB2312Converter(length))
        {
        }
    }
}
