/*
 * Base for enum-valued converters. Subclasses supply how an int is read from or written to bytes,
 * while this class rejects non-enum types at construction and, on reading, rejects numbers that
 * match no declared member.
 */
using Migrant.BitsConverter.Converters;
using System;

namespace Migrant.BitsConverter.Converters
{
	public abstract class EnumConverter : SimpleItemConverter
	{
		protected abstract int InnerConvertParameter(int startIndex, byte[] request);
		private readonly Type _type;
		protected override void InnerConvertObject2Bits(object returnValue, int startIndex, byte[] request)
		{
			// Unboxing to int works only for a boxed int or an int-backed enum; any other type
			// throws InvalidCastException.
			int val = (int)returnValue;
			InnerConvertReturnValue(val, startIndex, request);
		}
		protected abstract void InnerConvertReturnValue(int returnValue, int startIndex, byte[] request);

		protected EnumConverter(int length, Type type) : base(type, length)
		{
			if (!type.IsEnum)
				throw new ArgumentException(string.Format("类型{0}必须是枚举型", type));
			this._type = type;
		}
		public override object ConvertBits2Object(int startIndex, byte[] request)
		{
			int val = this.InnerConvertParameter(startIndex, request);
			var ret = Enum.ToObject(_type, val);
			// IsDefined matches declared values only, so 3 formed from members 1 and 2 is rejected
			// unless 3 itself is declared.
			if (Enum.IsDefined(_type, ret))
				return ret;
			else
				throw new FormatException(string.Format("值:{0}不是类型{1}的有效值!", val, _type));
		}
	}
}
