namespace Migrant
{
    /// <summary>
    /// 监视器接口
    /// </summary>
    public interface IMonitor
    {
        /// <summary>
        /// 显示一条消息。
        /// </summary>
        /// <param name="message">消息。</param>
        void ShowMessage(string message);
    }
}
