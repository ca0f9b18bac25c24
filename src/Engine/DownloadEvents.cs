/*
 * Serves as both the raising and the subscribing side of download progress. Callers use the Raise
 * methods, subscribers attach to the events, and every Raise method goes through one helper. That
 * helper marshals to the invoker's thread when an invoker is given and needs it. Overloads of
 * RaiseBegin, RaiseEnd and RaiseError pick different events by their parameter lists.
 */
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
        public event Action<string, Exception> OnError4Property;
        public event Action<int, string, Exception> OnError4Port;
        public event Action<int, string, string, Exception> OnError;
        public event Action<int, string, string, int, byte[]> OnProcessing;

        /// <summary>
        /// DynamicInvoke checks argument count and types only at run time, so a mismatch between an
        /// event's delegate type and the arguments passed shows up as an exception when raised. A
        /// null handler means no subscribers and is ignored.
        /// </summary>
        private void Raise(Delegate handler, params object[] arguments)
        {
            if (handler == null)
                return;
            // Run inline, a handler finishes before Raise returns, and its exceptions arrive
            // wrapped in TargetInvocationException. Through BeginInvoke the call is queued and
            // Raise returns at once, so handlers run later on the invoker's thread and their
            // exceptions do not reach the raiser.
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

        /// <summary>
        /// The overload with ReturnInfomation raises OnBeginAtAccessor, while the one taking a
        /// property name raises OnBeginDownloadItem.
        /// </summary>
        public void RaiseBegin(int code, string portName, ReturnInfomation information)
        {
            Raise(OnBeginAtAccessor, code, portName, information);
        }

        public void RaiseEnd(int code, string portName, ReturnInfomation information)
        {
            Raise(OnEndAtAccessor, code, portName, information);
        }

        public void RaiseBegin(int code, string portName, string propertyName)
        {
            Raise(OnBeginDownloadItem, code, portName, propertyName);
        }

        public void RaiseEnd(int code, string portName, string propertyName)
        {
            Raise(OnEndDownloadItem, code, portName, propertyName);
        }

        public void RaiseError(string propertyName, Exception exception)
        {
            Raise(OnError4Property, propertyName, exception);
        }

        public void RaiseError(int code, string portName, Exception exception)
        {
            Raise(OnError4Port, code, portName, exception);
        }

        public void RaiseError(int code, string portName, string propertyName, Exception exception)
        {
            Raise(OnError, code, portName, propertyName, exception);
        }

        public void RaiseProcessing(int code, string portName, string propertyName, int complete, byte[] codes)
        {
            Raise(OnProcessing, code, portName, propertyName, complete, codes);
        }
    }
}
