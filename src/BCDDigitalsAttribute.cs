/*
 * Attribute that gives a property, parameter or return value a BCDDigitalsConverter of the given
 * byte length, passed up to the ItemAttribute base.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// BCD码表示的数字串,无效位用0xA填充。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class BCDDigitalsAttribute : ItemAttribute
    {
        public BCDDigitalsAttribute(int length)
            : base(new BCDDigitalsConverter(length))
        {
        }
    }
}
