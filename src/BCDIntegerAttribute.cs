/*
 * Marks a property, parameter or return value so it is handled by a BCDIntegerConverter built from
 * the given length and handed to the ItemAttribute base.
 */
namespace Migrant
{
    /// <summary>
    /// 在属性、参数、返回值上指定该项按BCD码值写入整数。
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class BCDIntegerAttribute : ItemAttribute
    {
        public BCDIntegerAttribute(int length) : base(new BitsConverter.Converters.BCDIntegerConverter(length))
        {
        }

        /// <summary>
        /// Same, but the converter also receives a maximum value.
        /// </summary>
        public BCDIntegerAttribute(int length, int maxValue) : base(new BitsConverter.Converters.BCDIntegerConverter(length, maxValue))
        {
        }
    }
}
