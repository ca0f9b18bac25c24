/*
 * Uses BCD integer encoding for EnumConverter: reading decodes Length bytes as a BCD number, and
 * writing encodes the enum's int value into the same Length bytes.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
	public class BCDEnumConverter : EnumConverter
	{
		protected override int InnerConvertParameter(int startIndex, byte[] request)
		{
			return BCDIntegerConverter.From(startIndex, this.Length, request);
		}
		public BCDEnumConverter(int length, Type type) : base(length, type)
		{
		}

		protected override void InnerConvertReturnValue(int returnValue, int startIndex, byte[] request)
		{
			BCDIntegerConverter.To(returnValue, startIndex, this.Length, request);
		}
	}
}
