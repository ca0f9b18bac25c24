namespace Migrant
{
    /// <summary>
    /// 操作员登录
    /// 
    /// <remarks>
    /// 工号和密码应该定长(4位和8位)！
    /// </remarks>
    /// </summary>
    public class 登录请求
    {
        /// <summary>
        /// Same 4- and 8-character widths as 工号 and 密码 in Text登录.
        /// </summary>
        [Length(4)]
        public string 操作员编号 { get; set; }
        [Length(8)]
        public string 密码 { get; set; }
    }
}
