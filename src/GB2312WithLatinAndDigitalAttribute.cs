/*
 * Marks a property, parameter or return value as MixedCode text of the given length, converted by
 * TextConverter<MixedCode> through the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// GB2312文本表示的混合编码(英文字母和数字)。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class GB2312WithLatinAndDigitalAttribute : ItemAttribute
    {
        public GB2312WithLatinAndDigitalAttribute(int length)
            : base(new TextConverter<MixedCode>(length))
        {
        }
    }
}
