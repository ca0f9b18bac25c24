/*
 * Defines the text-parsing exceptions: ParseTextException for text that does not convert, plus two
 * ReadTextException subtypes for a wrong line count and for reaching the end without any content.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 文本和对象之间解析失败。
    /// </summary>
    public class ParseTextException : Exception
    {
        public ParseTextException(string message)
            : base(message)
        {
        }

        public ParseTextException(string message, Exception exception)
            : base(message, exception)
        {
        }
    }

    /// <summary>
    /// 读到的文本行数不正确。
    /// </summary>
    public class TextLinesException : ReadTextException
    {
        /// <summary>
        /// The constructor is internal, so only this assembly raises it. The message states the
        /// expected and actual line counts, for example 3 and 2.
        /// </summary>
        internal TextLinesException(int expected, int actual)
            : base(string.Format("文本的行数应当为{0},实际为{1}!", expected, actual))
        {
        }
    }

    /// <summary>
    /// 读到文本末尾仍没有读到内容。
    /// </summary>
    public class MissingTextException : ReadTextException
    {
        internal MissingTextException()
            : base("没有读到文本!")
        {
        }
    }
}
