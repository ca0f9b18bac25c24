/*
 * Shared cancel flag; downloads check it before each step, and any holder can set it.
 */
namespace Migrant.Engine
{
    /// <summary>
    /// 下载切换开关。
    /// </summary>
    public class DownloadSwitch : IDownloadSwitch
    {
        public bool IsCancelled { get; set; }
    }
}
