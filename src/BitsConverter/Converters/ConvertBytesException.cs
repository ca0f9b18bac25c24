/*
 * Exception for a failed conversion between bytes and objects. The second constructor keeps the
 * underlying exception as the inner cause.
 */
using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 字节和对象之间转换失败。
    /// </summary>
    public class ConvertBytesException : Exception
    {
        public ConvertBytesException(string message)
            : base(message)
        {
        }

        public ConvertBytesException(string message, Exception exception)
            : base(message, exception)
        {
        }
    }
}
