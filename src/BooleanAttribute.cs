/*
 * Marks a property, parameter or return value for conversion by a BooleanConverter; it can be
 * applied once per target and is not inherited.
 */
using Migrant.BitsConverter.Converters;
using System;

namespace Migrant
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
	public class BooleanAttribute : ItemAttribute
	{
		public BooleanAttribute()
			: base(new BooleanConverter())
		{
		}
	}
}
