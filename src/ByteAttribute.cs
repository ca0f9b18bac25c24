/*
 * Marks a property, parameter or return value as one byte, converted by a ByteConverter that is
 * handed to the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 一个字节。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class ByteAttribute : ItemAttribute
    {
        public ByteAttribute()
            : base(new ByteConverter())
        {
        }
    }
}
