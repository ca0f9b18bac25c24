namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 表示对象到字节转换器的接口。
    /// </summary>
    public interface IObject2BitsConvert : IConvert
    {
        /// <summary>
        /// 转换对象到字节。
        /// </summary>
        /// <param name="value">对象。</param>
        /// <param name="startIndex">起始位置。</param>
        /// <param name="request">字节数组。</param>
        /// <returns>写入后的位置。</returns>
        int ConvertObject2Bits(object value, int startIndex, byte[] request);
    }
}
