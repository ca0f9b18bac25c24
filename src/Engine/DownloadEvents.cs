using System;
using System.ComponentModel;

namespace Migrant.Engine
{
    /// <summary>
    /// 下载事件:每个事件在窗口的线程上引发。
    /// </summary>
    public class DownloadEvents : IDownloadRaiser, IDownloadMonitor
    {
        private readonly ISynchronizeInvoke _invoker;

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="invoker">在其线程上引发事件的对象,为null时在引发者的线程上引发。</param>
        public DownloadEvents(ISynchronizeInvoke invoker)
        {
            _invoker = invoker;
        }

        public event Action OnBegin;
        public event Action OnGotText;
        public event Action OnGotBits;
        public event System.Action<int> OnSetPackageNumber;
        public event Action OnEnd;
        public event Action OnCancelled;
        public event Action<int, string, ReturnInfomation> OnBeginAtAccessor;
        public event Action<int, string, ReturnInfomation> OnEndAtAccessor;
        public event Action<int, string, string> OnBeginDownloadItem;
        public event Action<int, string, string> OnEndDownloadItem;
        public event Action<string, Exception> OnError4Porperty;
        public event Action<int, string, Exception> OnError4Port;
        public event Action<int, string, string, Exception> OnError;
        public event Action<int, string, string, int, byte[]> OnProcessing;

        private void Raise(Delegate handler, params object[] arguments)
        {
            if (handler == null)
                return;
            if (_invoker == null || !_invoker.InvokeRequired)
                handler.DynamicInvoke(arguments);
            else
                _invoker.BeginInvoke(handler, arguments);
        }

        public void RaiseBegin()
        {
            Raise(OnBegin);
        }

        public void RaiseGotText()
        {
            Raise(OnGotText);
        }

        public void RaiseGotBits()
        {
            Raise(OnGotBits);
        }

        public void RaiseSetPackageNumber(int packageNumber)
        {
            Raise(OnSetPackageNumber, packageNumber);
        }

        public void RaiseEnd()
        {
            Raise(OnEnd);
        }

        public void RaiseCancelled()
        {
            Raise(OnCancelled);
        }

        public void RaiseBegin(int code, string portName, ReturnInfomation information)
        {
            Raise(OnBeginAtAccessor, code, portName, information);
        }

        public void RaiseEnd(int code, string portName, ReturnInfomation information)
        {
            Raise(OnEndAtAccessor, code, portName, information);
        }

        public void RaiseBegin(int code, string portName, string porpertyName)
        {
            Raise(OnBeginDownloadItem, code, portName, porpertyName);
        }

        public void RaiseEnd(int code, string portName, string porpertyName)
        {
            Raise(OnEndDownloadItem, code, portName, porpertyName);
        }

        public void RaiseError(string porpertyName, Exception exception)
        {
            Raise(OnError4Porperty, porpertyName, exception);
        }

        public void RaiseError(int code, string portName, Exception exception)
        {
            Raise(OnError4Port, code, portName, exception);
        }

        public void RaiseError(int code, string portName, string porpertyName, Exception exception)
        {
            Raise(OnError, code, portName, porpertyName, exception);
        }

        public void RaiseProcessing(int code, string portName, string porpertyName, int complete, byte[] codes)
        {
            Raise(OnProcessing, code, portName, porpertyName, complete, codes);
        }
    }
}
