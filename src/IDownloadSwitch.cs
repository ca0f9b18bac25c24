namespace Migrant
{
    /// <summary>
    /// 表示下载切换的接口。
    /// </summary>
    public interface IDownloadSwitch
    {
        /// <summary>
        /// 取得或者设置是否取消下载。
        /// </summary>
        bool IsCancelled { get; set; }
    }
}
