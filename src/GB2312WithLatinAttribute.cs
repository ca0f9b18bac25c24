/*
 * Marks a property, parameter or return value as MnemonicCode text of the given length, converted
 * by TextConverter<MnemonicCode>.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// GB2312文本表示的助记码(英文字母)。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class GB2312WithLatinAttribute : ItemAttribute
    {
        public GB2312WithLatinAttribute(int length)
            : base(new TextConverter<MnemonicCode>(length))
        {
        }
    }
}
