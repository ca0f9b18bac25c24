/*
 * Holds a receiver's reply: an error flag, an address code and a message.
 */
namespace Migrant
{
    /// <summary>
    /// 接收器返回的信息。
    /// </summary>
    public class ReturnInfomation
    {
        public bool HasError { get; set; }
        public Code Address { get; set; }
        public string Message { get; set; }
    }
}
