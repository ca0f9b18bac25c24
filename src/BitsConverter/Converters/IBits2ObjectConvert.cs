namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 表示字节到对象转换器的接口。
    /// </summary>
    public interface IBits2ObjectConvert : IBits2ParameterConvert, IConvert
    {
        /// <summary>
        /// 转换字节到对象。
        /// </summary>
        /// <param name="startIndex">起始位置。</param>
        /// <param name="request">请求字节。</param>
        /// <returns>对象。</returns>
        object ConvertBits2Object(int startIndex, byte[] request);
    }
}
