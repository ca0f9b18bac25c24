/*
 * Property, parameter or return-value attribute that hands EnumAttribute an IntegerEnumConverter
 * built from the given IntegerBtyes value and enum type. It allows one per target and is not
 * inherited.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public class IntegerEnumAttribute : EnumAttribute
    {
        public IntegerEnumAttribute(IntegerBtyes bytes, Type type):base(new IntegerEnumConverter(bytes,type))
        {
           
        }
    }
}
