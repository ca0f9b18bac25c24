/*
 * Keeps one auto-reset event per receiver number, created on first use under a lock. A Receive for
 * a number wakes one thread waiting on that same number. If nobody is waiting yet, the signal
 * stays set until the next Wait or Reset. Close passes a shutdown request on to the Closed
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Migrant.Engine
{
    /// <summary>
    /// 后台的唤醒:按接收器编号唤醒等待应答的命令;255关闭程序。
    /// </summary>
    public class Dispatcher : IListen
    {
        private readonly Dictionary<int, AutoResetEvent> _events = new Dictionary<int, AutoResetEvent>();

        /// <summary>
        /// 后台要求关闭程序。
        /// </summary>
        public event System.Action Closed;

        /// <summary>
        /// Receive, Reset and Wait may run on different threads; the lock makes them all get the
        /// same event for a code.
        /// </summary>
        private AutoResetEvent GetEvent(int code)
        {
            lock (_events)
            {
                AutoResetEvent e;
                if (!_events.TryGetValue(code, out e))
                    _events.Add(code, e = new AutoResetEvent(false));
                return e;
            }
        }

        public void Receive(int code)
        {
            GetEvent(code).Set();
        }

        public void Close()
        {
            // The delegate is copied first, so a handler removed at the same moment cannot lead to
            // a null call.
            var closed = Closed;
            if (closed != null) closed();
        }

        /// <summary>
        /// 清除以前的唤醒。
        /// </summary>
        public void Reset(int code)
        {
            // Calling Reset before a request stops a Set left over from an earlier reply from
            // satisfying the next Wait at once.
            GetEvent(code).Reset();
        }

        /// <summary>
        /// 等待后台唤醒,超时返回false。
        /// </summary>
        public bool Wait(int code, TimeSpan timeout)
        {
            return GetEvent(code).WaitOne(timeout);
        }
    }
}
