using System;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 表示转换器的基础接口。
    /// </summary>
    public interface IConvert
    {
        /// <summary>
        /// 取得转换的类型。
        /// </summary>
        Type Type { get; }
    }
}
