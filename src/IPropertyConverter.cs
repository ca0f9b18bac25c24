using System;

namespace Migrant
{
    /// <summary>
    /// 属性转换器接口
    /// </summary>
    public interface IPropertyConverter
    {
        /// <summary>
        /// 属性的类型。
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// 转换一个字符串到属性的类型。
        /// </summary>
        /// <param name="value">字符串。</param>
        /// <param name="length">长度。</param>
        /// <returns>属性的类型。</returns>
        object From(string value, int length);

        /// <summary>
        /// 转换一个属性的类型到字符串。
        /// </summary>
        /// <param name="value">属性的类型。</param>
        /// <param name="length">长度。</param>
        /// <returns>字符串。</returns>
        string To(object value, int length);
    }
}
