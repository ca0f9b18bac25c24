/*
 * Marks a property, parameter or return value as MixedMnemonicCode text of the given length,
 * converted by TextConverter<MixedMnemonicCode> through the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// GB2312文本表示的混合助记码(英文字母、数字和空格)。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class GB2312WithLatinDigitalAndSpaceAttribute : ItemAttribute
    {
        public GB2312WithLatinDigitalAndSpaceAttribute(int length)
            : base(new TextConverter<MixedMnemonicCode>(length))
        {
        }
    }
}
