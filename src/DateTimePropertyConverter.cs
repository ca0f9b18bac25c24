/*
 * Writes a DateTime in the current culture's long time pattern ("T"), left-padded with '0' to
 * length; reading text into a DateTime always throws InvalidOperationException.
 */
using System;

namespace Migrant
{
    public class DateTimePropertyConverter:PropertyConverter<DateTime>
    {
        protected override DateTime InnerFrom(string value, int length)
        {
            throw new InvalidOperationException("不能将字符串转换为时间!");
        }

        protected override string InnerTo(DateTime value, int length)
        {
            return value.ToString("T").PadLeft(length, '0');
        }
    }
}
