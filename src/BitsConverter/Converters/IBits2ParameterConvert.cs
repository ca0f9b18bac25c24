namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 表示字节到参数转换器的接口。
    /// </summary>
    public interface IBits2ParameterConvert : IConvert
    {
        /// <summary>
        /// 取得字节长度。
        /// </summary>
        int Length { get; }

        /// <summary>
        /// 转换字节到对象。
        /// </summary>
        /// <param name="address">源地址。</param>
        /// <param name="startIndex">起始位置。</param>
        /// <param name="endIndex">结束位置。</param>
        /// <param name="request">请求字节。</param>
        /// <returns>对象。</returns>
        object ConvertBits2Object(Code address, int startIndex, int endIndex, byte[] request);
    }
}
