/*
 * Attribute that gives a property, parameter or return value a BCDCodeOrGB2312Converter of the
 * given byte length, passed up to the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// BCD码表示的编码或者GB2312文本。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class BCDCodeOrGB2312Attribute : ItemAttribute
    {
        public BCDCodeOrGB2312Attribute(int length)
            : base(new BCDCodeOrGB2312Converter(length))
        {
        }
    }
}
