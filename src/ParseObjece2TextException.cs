/*
 * Exception for failures while turning an object's property into text. Both constructors format
 * the object, the property and the message into one message, and the second also keeps the inner
 * exception.
 */
using System;
using System.Reflection;

namespace Migrant
{
    public class ParseObjece2TextException : ParseTextException
    {
        internal ParseObjece2TextException(Object value, PropertyInfo property, string message)
            : base(String.Format("将对象{0}的属性{1}解析成文本时发生错误:{2}", value, property, message))
        {
        }

        internal ParseObjece2TextException(Object value, PropertyInfo property, string message, Exception exception)
            : base(String.Format("将对象{0}的属性{1}解析成文本时发生错误:{2}", value, property, message), exception)
        {
        }
    }
}
