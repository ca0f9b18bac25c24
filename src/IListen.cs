namespace Migrant
{
    /// <summary>
    /// 表示侦听器的接口。
    /// </summary>
    public interface IListen
    {
        /// <summary>
        /// 唤醒触发器。
        /// </summary>
        /// <param name="code">端口号。</param>
        void Receive(int code);

        /// <summary>
        /// 关闭侦听器资源。
        /// </summary>
        void Close();
    }
}
