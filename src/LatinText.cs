/*
 * Implicit conversion wraps a string as the Value of a new LatinText.
 */
namespace Migrant
{
    /// <summary>
    /// 拉丁文本，在字符串前加一个“l”来实现与string的隐式转换。
    /// </summary>
    public class LatinText : Text
    {
        /// <summary>
        /// 从字符串隐式转换为拉丁文本LatinText。
        /// </summary>
        public static implicit operator LatinText(string value)
        {
            return new LatinText { Value = value };
        }
    }
}
