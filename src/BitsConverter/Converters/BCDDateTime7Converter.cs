/*
 * Encodes a DateTime as seven one-byte BCD fields starting at startIndex, in the order second,
 * minute, hour, day, month, day of week, year, and refuses to decode them. Object2Bits just
 * forwards to the static To.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
	/// <summary>
	/// BCD 7位时间转换成DateTime
	/// S M H  D M W Y
	/// 秒 分 时 日 月 星期 年
	/// </summary>
	public class BCDDateTime7Converter : SimpleItemConverter<DateTime>
	{
		public BCDDateTime7Converter() : base(7)
		{
		}

		public override DateTime Bits2Object(int startIndex, byte[] data)
		{
			// Reading always throws, so this converter can only write.
			throw new InvalidOperationException("不需要从本机以外的来源获取时间!");
		}

		public override void Object2Bits(DateTime value, int startIndex, byte[] data)
		{
			To(value, startIndex, data);
		}

		public static void To(DateTime value, int startIndex, byte[] data)
		{
			BCDDigitalsConverter.To(value.Second, 2, startIndex + 0, 1, data);
			BCDDigitalsConverter.To(value.Minute, 2, startIndex + 1, 1, data);
			BCDDigitalsConverter.To(value.Hour, 2, startIndex + 2, 1, data);
			BCDDigitalsConverter.To(value.Day, 2, startIndex + 3, 1, data);
			BCDDigitalsConverter.To(value.Month, 2, startIndex + 4, 1, data);
			// DayOfWeek runs from 0 (Sunday) to 6, so % 100 leaves it unchanged.
			BCDDigitalsConverter.To((int)value.DayOfWeek % 100, 2, startIndex + 5, 1, data);
			// Keeps only the last two digits: a year of 1987 is written as 87.
			BCDDigitalsConverter.To(value.Year % 100, 2, startIndex + 6, 1, data);
		}
	}
}
