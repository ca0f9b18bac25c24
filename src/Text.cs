/*
 * Wraps a string value; the explicit string cast maps a null wrapper to null instead of throwing.
 */
namespace Migrant
{
    /// <summary>
    /// 文本类型的基类。
    /// </summary>
    public class Text
    {
        public string Value { get; set; }

        public static explicit operator string(Text value)
        {
            return value == null ? null : value.Value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
