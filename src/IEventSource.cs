namespace Migrant
{
    /// <summary>
    /// 表示该类型为触发源的接口。
    /// </summary>
    public interface IEventSource
    {
        /// <summary>
        /// 取得或设置连接对象。
        /// </summary>
        IListen Listener { get; set; }
    }
}
