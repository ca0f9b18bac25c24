namespace Migrant
{

    /// <summary>
    /// 定义对象数据操作的抽象接口。
    /// </summary>
    public interface IDataHandling
    {
        /// <summary>
        /// 取得或者设置键对应的值。
        /// </summary>
        /// <param name="key">键。</param>
        /// <returns>值。</returns>
        object this[string key] { get; set; }
    }
}
