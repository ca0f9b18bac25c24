namespace Migrant
{
    /// <summary>
    /// 定义数据交换的接口。
    /// </summary>
    public interface IDataSwitch
    {
        /// <summary>
        /// 取得命中包个数。
        /// </summary>
        int PackageNumber { get; }
    }
}
