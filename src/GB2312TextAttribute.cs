/*
 * Marks a property, parameter or return value as fixed-length GB2312 text, with the length passed
 * to a GB2312Converter.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 定长的GB2312文本。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class GB2312TextAttribute : ItemAttribute
    {
        public GB2312TextAttribute(int length)
            : base(new GB2312Converter(length))
        {
        }
    }
}
