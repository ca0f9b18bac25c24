using System.Net;

namespace Migrant
{
    /// <summary>
    /// 表示UDP侦听器的接口。
    /// </summary>
    public interface IUdpListen
    {
        /// <summary>
        /// 处理UDP包。
        /// </summary>
        /// <param name="location">位置。</param>
        /// <param name="bytes">字节。</param>
        void Receive(IPEndPoint location, byte[] bytes);
    }
}
