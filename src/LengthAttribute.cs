/*
 * Records a field width as an integer on a property, at most once per property and not inherited.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 文本字段的长度(GB2312字节数)。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class LengthAttribute : Attribute
    {
        public LengthAttribute(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }
}
