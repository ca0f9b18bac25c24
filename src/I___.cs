namespace Migrant
{
    /// <summary>
    /// 表示接收器的接口。
    /// </summary>
    public interface I接收器
    {
        /// <summary>
        /// 取得或者设置编号。
        /// </summary>
        Code 编号 { get; set; }
        /// <summary>
        /// 取得或者设置COM端口。
        /// </summary>
        string COM端口 { get; set; }
        /// <summary>
        /// 取得或者设置信道编号。
        /// </summary>
        Code 信道编号 { get; set; }
        /// <summary>
        /// 取得或者设置系统编号。
        /// </summary>
        Code 系统编号 { get; set; }
        /// <summary>
        /// 取得或者设置功率。
        /// </summary>
        Code 功率 { get; set; }
    }
}
