using System;

namespace Migrant
{
    /// <summary>
    /// 表示下载监视器的接口。
    /// </summary>
    public interface IDownloadMonitor
    {
        /// <summary>
        /// 开始事件。
        /// </summary>
        event Action OnBegin;
        /// <summary>
        /// 取得文本事件。
        /// </summary>
        event Action OnGotText;
        /// <summary>
        /// 取得比特事件。
        /// </summary>
        event Action OnGotBits;
        /// <summary>
        /// 设置数量。
        /// </summary>
        event Action<int> OnSetPackageNumber;
        /// <summary>
        /// 结束事件。
        /// </summary>
        event Action OnEnd;
        /// <summary>
        /// 取消事件。
        /// </summary>
        event Action OnCancelled;
        /// <summary>
        /// 开始实施访问事件。
        /// </summary>
        event Action<int, string, ReturnInfomation> OnBeginAtAccessor;
        /// <summary>
        /// 结束实施访问事件。
        /// </summary>
        event Action<int, string, ReturnInfomation> OnEndAtAccessor;
        /// <summary>
        /// 开始下载项目事件。
        /// </summary>
        event Action<int, string, string> OnBeginDownloadItem;
        /// <summary>
        /// 结束下载项目事件。
        /// </summary>
        event Action<int, string, string> OnEndDownloadItem;
        /// <summary>
        /// 属性型错误事件。
        /// </summary>
        event Action<string, Exception> OnError4Property;
        /// <summary>
        /// 端口型错误事件。
        /// </summary>
        event Action<int, string, Exception> OnError4Port;
        /// <summary>
        /// 下载错误事件。
        /// </summary>
        event Action<int, string, string, Exception> OnError;
        /// <summary>
        /// 正在下载事件。
        /// </summary>
        event Action<int, string, string, int, byte[]> OnProcessing;
    }
}
