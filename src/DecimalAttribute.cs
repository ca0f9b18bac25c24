/*
 * Marks a property, parameter or return value as a decimal number. The total length, decimal
 * length and precision are handed to a DecimalConverter through the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 带小数位的数(整数部分和小数部分分别按字节写入)。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class DecimalAttribute : ItemAttribute
    {
        public DecimalAttribute(int length, int decimalLength, int decimalPrecision)
            : base(new DecimalConverter(length, decimalLength, decimalPrecision))
        {
        }
    }
}
