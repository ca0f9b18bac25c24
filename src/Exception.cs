/*
 * Nothing is a singleton placeholder for tasks without a real parameter or result. The exception
 * types mark text that fails to parse and error responses. CommandResult is a plain record of one
 * command's address, code, error and waiting flags, parameters and result.
 */
using System;

namespace Migrant
{
    public class Nothing
    {
        public static readonly Nothing Instance = new Nothing();
    }

    /// <summary>
    /// 当从端口读取到不符合要求的数据，或读取到的数据类型与要求不符时发生的系统异常。
    /// </summary>
    public abstract class ReadTextException : ParseTextException
    {
        /// <summary>
        /// This constructor can only be used by subclasses or by code in the same assembly.
        /// </summary>
        protected internal ReadTextException(String message)
            : base(message)
        {
        }
    }

    public class TextLengthException : ReadTextException
    {
        /// <summary>
        /// 初始化一个新实例
        /// </summary>
        internal TextLengthException(String message)
            : base(message)
        {
        }
     }

    /// <summary>
    /// 当使用接收到的数据转型为.net类型失败。
    /// </summary>
    public class RespondErrorException : Exception
    {
        public RespondErrorException(string message)
            : base(message)
        {
        }
    }

    public class CommandResult
    {
        public Code Address;
        public int? Code;
        public bool HasError;
        public bool Waiting;
        public object Parameters;
        public Object Result;
    }
}
