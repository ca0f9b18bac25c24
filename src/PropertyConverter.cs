using System;

namespace Migrant
{
    /// <summary>
    /// 所有的类型都必须继承这个类
    /// </summary>
    public abstract class PropertyConverter<T> : IPropertyConverter
    {
        protected abstract T InnerFrom(string value, int length);
        protected abstract string InnerTo(T value, int length);

        /// <summary>
        /// 当前解析器的目标类型
        /// </summary>
        public Type Type { get { return typeof(T); } }

        /// <summary>
        /// 将字符串转化为目标类型的值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public object From(string value, int length)
        {
            return InnerFrom(value, length);
        }

        /// <summary>
        /// 将值转化为固定长度的字符串
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string To(object value, int length)
        {
            // The cast is unchecked beforehand. A value of another type throws
            // InvalidCastException, and so does null when T is a value type.
            return InnerTo((T)value, length);
        }
    }


    /// <summary>
    /// 表示8位长度的文本类型(由大小写英文字符组成)，比如NF01的类型(编码长度一定是8位)
    /// <remarks>
    /// 表示MNEMONICCODE数据类型(助记符编码，英文字母及下划线组成)，是TEXT的子集：最大长度不超过为8
    /// </remarks>
    /// </summary>
    public class MnemonicCodePropertyConverter : PropertyConverter<MnemonicCode>
    {
        /// <summary>
        /// 将字符串转化为MNEMONICCODE
        /// <remarks>
        /// 助记符编码只能为英文，因此需要对字符进行检查，首先验证是否为字母(英文字母及下划线参看MSDN)，不为字母则报异常，然后将字符串转化为小写。
        /// </remarks>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        protected override MnemonicCode InnerFrom(string value, int length)
        {
            // Trailing spaces are removed before the check, so a space-padded field passes.
            value = value.TrimEnd(' ');
            for (int i = 0; i < value.Length; i++)
                if (value[i] != '_' && (value[i] > 127 || !char.IsLetter(value[i])))
                    throw new ParseTextException(string.Format("文本必由英文字母及下划线组成!,实际为{0}", value));

            // Stored in lower case, so texts that differ only in case give the same code.
            return (MnemonicCode)value.ToLower();
        }

        /// <summary>
        /// 将MNEMONICCODE转化为字符串
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        protected override string InnerTo(MnemonicCode value, int length)
        {
            // A null Value is passed on as an empty string.
            return StringPropertyConverter.To(value.Value ?? "", length);
        }
    }
}
