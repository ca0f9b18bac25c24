namespace Migrant
{
    /// <summary>
    /// 表示触发器的接口。
    /// </summary>
    public interface ISend
    {
        /// <summary>
        /// 唤醒侦听器。
        /// </summary>
        /// <param name="code">端口号。</param>
        void Send(int code);

        /// <summary>
        /// 唤醒侦听器。
        /// </summary>
        void Send();
    }
}
