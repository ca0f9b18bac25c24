/*
 * DynamicArrayAttribute marks a property, parameter or return value as a variable-length array.
 * Its arguments build the DynamicArrayConverter that it passes to ArrayAttribute.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    [AttributeUsage( AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false )]
    public class DynamicArrayAttribute : ArrayAttribute
    {
        public DynamicArrayAttribute( Type type, int length, int maxNumber, int minNumber )
            : base( new DynamicArrayConverter( type, length, maxNumber, minNumber ) )
        {
        }

        /// <summary>
        /// The short form passes length 1 and minimum 0, so DynamicArray(typeof(X), 36) is the same
        /// as DynamicArray(typeof(X), 1, 36, 0).
        /// </summary>
        public DynamicArrayAttribute( Type type, int maxNumber )
            : this( type, 1, maxNumber, 0 )
        {
        }
    }
}
