namespace Migrant
{
    /// <summary>
    /// 表示支持取得示例的命令对象。
    /// </summary>
    public interface ICommandExample
    {
        /// <summary>
        /// 取得请求示例。
        /// </summary>
        string RequestExample { get; }
        /// <summary>
        /// 取得响应示例。
        /// </summary>
        string RespondExample { get; }
        /// <summary>
        /// 取得或者设置请求内容。
        /// </summary>
        string Request { get; set; }
        /// <summary>
        /// 取得或者设置响应内容。
        /// </summary>
        string Respond { get; set; }
    }
}
