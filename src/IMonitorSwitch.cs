namespace Migrant
{
    /// <summary>
    /// 表示监视器开关的接口。
    /// </summary>
    public interface IMonitorSwitch
    {
        /// <summary>
        /// 取得一个值,表示是否打开。
        /// </summary>
        bool IsOpen { get; }
    }
}
