/*
 * Marks a property, parameter or return value for conversion by a BCDDateTime7Converter, which is
 * handed to the ItemAttribute base when the attribute is constructed.
 */
using System;

using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 7字节BCD码日期时间
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class BCDDateTime7Attribute : ItemAttribute
    {
        public BCDDateTime7Attribute() : base(new BCDDateTime7Converter()) { }
    }
}
