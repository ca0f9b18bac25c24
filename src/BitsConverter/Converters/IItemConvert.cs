namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 表示双向的项转换器。
    /// </summary>
    public interface IItemConvert : IBits2ObjectConvert, IObject2BitsConvert
    {
    }
}
