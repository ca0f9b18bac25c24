using System;
namespace Migrant
{
    /// <summary>
    /// 表示下载事件发生器接口。
    /// </summary>
    public interface IDownloadRaiser
    {
        /// <summary>
        /// 引发开始事件。
        /// </summary>
        void RaiseBegin();
        /// <summary>
        /// 引发取得文本事件。
        /// </summary>
        void RaiseGotText();
        /// <summary>
        /// 引发取得比特事件。
        /// </summary>
        void RaiseGotBits();
        /// <summary>
        /// 引发设置包个数事件。
        /// </summary>
        /// <param name="packageNumber">个数。</param>
        void RaiseSetPackageNumber(int packageNumber);
        /// <summary>
        /// 引发结束事件。
        /// </summary>
        void RaiseEnd();
        /// <summary>
        /// 引发取消下载事件。
        /// </summary>
        void RaiseCancelled();
        /// <summary>
        /// 引发开始实施访问事件。
        /// </summary>
        /// <param name="code">端口好。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="information">返回信息。</param>
        void RaiseBegin(int code, string portName, ReturnInfomation information);
        /// <summary>
        /// 引发结束实施访问事件。
        /// </summary>
        /// <param name="code">端口好。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="information">返回信息。</param>
        void RaiseEnd(int code, string portName, ReturnInfomation information);
        /// <summary>
        /// 引发开始下载项目事件。
        /// </summary>
        /// <param name="code">端口号。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="propertyName">项目名。</param>
        void RaiseBegin(int code, string portName, string propertyName);
        /// <summary>
        /// 引发结束下载项目事件。
        /// </summary>
        /// <param name="code">端口号。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="propertyName">项目名。</param>
        void RaiseEnd(int code, string portName, string propertyName);
        /// <summary>
        /// 引发属性型错误事件。
        /// </summary>        
        /// <param name="propertyName">出错属性名。</param>
        /// <param name="exception">异常信息。</param>
        void RaiseError(string propertyName, Exception exception);
        /// <summary>
        /// 引发端口型错误事件。
        /// </summary>        
        /// <param name="code">端口号。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="exception">异常信息。</param>
        void RaiseError(int code, string portName, Exception exception);
        /// <summary>
        /// 引发下载型错误事件。
        /// </summary>
        /// <param name="code">端口号。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="propertyName">项目名。</param>        
        /// <param name="exception">异常信息。</param>
        void RaiseError(int code, string portName, string propertyName, Exception exception);
        /// <summary>
        /// 引发处理过程事件。
        /// </summary>
        /// <param name="code">端口号。</param>
        /// <param name="portName">端口名。</param>
        /// <param name="propertyName">项目名。</param>        
        /// <param name="complete">完成数量。</param>
        /// <param name="codes">代码序列。</param>
        void RaiseProcessing(int code, string portName, string propertyName, int complete, byte[] codes);
    }
}
