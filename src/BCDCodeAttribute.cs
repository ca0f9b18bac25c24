/*
 * Attribute that gives a property, parameter or return value a BCDCodeConverter of the given byte
 * length, passed up to the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// BCD码表示的编码,无效位用0xA填充。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class BCDCodeAttribute : ItemAttribute
    {
        public BCDCodeAttribute(int length)
            : base(new BCDCodeConverter(length))
        {
        }
    }
}
