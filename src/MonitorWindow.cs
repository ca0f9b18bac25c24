/*
 * Provides a log window and two adapters that turn IDownloadMonitor events into text.
 * MonitorWindow appends lines to a read-only text box. When the user closes it, it hides instead
 * of closing, so IsOpen, which follows Visible, works as an on/off switch. StatusEventInterceptor
 * formats all eight events for a status callback. LogEventInterceptor forwards five of them only
 * while its switch reports open. Both attach handlers in the constructor and detach them in
 * Dispose.
 */
using System;
using System.Windows.Forms;

namespace Migrant
{
    /// <summary>
    /// 监视器:显示运行消息,显示期间记录下载和接收器的事件。
    /// </summary>
    public class MonitorWindow : Form, IMonitor, IMonitorSwitch
    {
        /// <summary>
        /// Sole child control, filling the form. With WordWrap off and both scrollbars, each
        /// message stays on one visual line.
        /// </summary>
        private readonly TextBox text_Log;

        public MonitorWindow()
        {
            text_Log = new TextBox
                           {
                               Dock = DockStyle.Fill,
                               Multiline = true,
                               ReadOnly = true,
                               ScrollBars = ScrollBars.Both,
                               WordWrap = false
                           };
            Controls.Add(text_Log);
            Text = "监视器";
            Size = new System.Drawing.Size(640, 400);
        }

        public bool IsOpen
        {
            get { return Visible; }
        }

        public void ShowMessage(string message)
        {
            // TrimEnd strips trailing whitespace, including any line break already present, before
            // exactly one CRLF is added. So "done\n" and "done" both produce a single line.
            text_Log.AppendText(message.TrimEnd() + "\r\n");
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only a user close becomes a hide. Other close reasons, such as application exit or
            // Windows shutdown, let the form close normally.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // Cancelling keeps the form and its log text alive. Hide sets Visible false, so IsOpen
            // turns false and LogEventInterceptor stops forwarding until the window is shown
            // again.
            e.Cancel = true;
            Hide();
        }
    }

    /// <summary>
    /// Turns every download event into a one-line status text and passes it to the callback, with
    /// no filtering.
    /// </summary>
    public class StatusEventInterceptor : IDisposable
    {
        private readonly IDownloadMonitor _source;
        private readonly Action<string> _actionShowStatus;

        public StatusEventInterceptor(IDownloadMonitor source, Action<string> actionShowStatus)
        {
            // The handlers stay attached until Dispose, so the source holds a reference to this
            // object and keeps calling it until then.
            _source = source;
            _actionShowStatus = actionShowStatus;
            _source.OnBegin += OnBegin;
            _source.OnEnd += OnEnd;
            _source.OnCancelled += OnCancelled;
            _source.OnError4Property += OnError4Property;
            _source.OnError4Port += OnError4Port;
            _source.OnError += OnError;
            _source.OnBeginDownloadItem += OnBeginDownloadItem;
            _source.OnEndDownloadItem += OnEndDownloadItem;
        }

        private void OnEndDownloadItem(int code,string portName, string propertyName)
        {
            // With code 3, port P1 and property 菜品, this gives "<End Download> 3/P1-菜品".
            var text = string.Format("<End Download> {0}/{1}-{2}", code, portName, propertyName);
            _actionShowStatus(text);
        }

        private void OnBeginDownloadItem(int code, string portName, string propertyName)
        {
            var text = string.Format("<Begin Download> {0}/{1}-{2}", code, portName, propertyName);
            _actionShowStatus(text);
        }

        private void OnError(int code, string portName, string propertyName, Exception error)
        {
            // Only the exception's Message is shown; its type and stack trace are not included.
            var text = string.Format("<Download Error> {0}/{1}-{2} Error:{3}", code, portName, propertyName, error.Message);
            _actionShowStatus(text);
        }

        private void OnError4Port(int code, string portName, Exception error)
        {
            var text = string.Format("<Download Error> {0}/{1} Error:{2}", code, portName, error.Message);
            _actionShowStatus(text);
        }

        private void OnError4Property(string propertyName, Exception error)
        {
            // Property-level errors carry no code or port, so only the property name and message
            // appear.
            var text = string.Format("<Download Error> {0} Error:{1}", propertyName, error.Message);
            _actionShowStatus(text);
        }

        private void OnCancelled()
        {
            // string.Format with no arguments returns the literal. Cancellation is reported as
            // "Write" rather than "Download".
            var text = string.Format("<Write Cancelled>");
            _actionShowStatus(text);
        }

        private void OnEnd()
        {
            var text = string.Format("<End Download>");
            _actionShowStatus(text);
        }

        private void OnBegin()
        {
            var text = string.Format("<Begin Download>");
            _actionShowStatus(text);
        }

        /// <summary>
        /// Removes the same eight handlers the constructor added.
        /// </summary>
        public void Dispose()
        {
            _source.OnBegin -= OnBegin;
            _source.OnEnd -= OnEnd;
            _source.OnCancelled -= OnCancelled;
            _source.OnError4Property -= OnError4Property;
            _source.OnError4Port -= OnError4Port;
            _source.OnError -= OnError;
            _source.OnBeginDownloadItem -= OnBeginDownloadItem;
            _source.OnEndDownloadItem -= OnEndDownloadItem;
        }
    }

    /// <summary>
    /// Subscribes only to begin, end, cancel and per-item events, not to errors. Every handler
    /// returns at once while the switch reports closed, so nothing is formatted or logged while the
    /// window is hidden.
    /// </summary>
    public class LogEventInterceptor : IDisposable
    {
        private readonly IDownloadMonitor _source;
        private readonly IMonitorSwitch _monitorSwitch;
        private readonly Action<string> _actionShowMessage;

        public LogEventInterceptor(IDownloadMonitor source, IMonitorSwitch monitorSwitch, Action<string> actionShowMessage)
        {
            _source = source;
            _monitorSwitch = monitorSwitch;
            _actionShowMessage = actionShowMessage;
            _source.OnBegin += OnBegin;
            _source.OnEnd += OnEnd;
            _source.OnCancelled += OnCancelled;
            _source.OnBeginDownloadItem += OnBeginDownloadItem;
            _source.OnEndDownloadItem += OnEndDownloadItem;
        }

        private void OnEndDownloadItem(int code, string portName, string propertyName)
        {
            // The switch is checked on each event rather than once at subscription, so showing the
            // window again resumes logging without re-subscribing.
            if(!_monitorSwitch.IsOpen)return;
            var text = string.Format("<End Download> {0}/{1}-{2}", code, portName, propertyName);
            _actionShowMessage(text);
        }

        private void OnBeginDownloadItem(int code, string portName, string propertyName)
        {
            if (!_monitorSwitch.IsOpen) return;
            var text = string.Format("<Begin Download> {0}/{1}-{2}", code,portName, propertyName);
            _actionShowMessage(text);
        }

        private void OnCancelled()
        {
            if (!_monitorSwitch.IsOpen) return;
            var text = string.Format("<Write Cancelled>");
            _actionShowMessage(text);
        }

        private void OnEnd()
        {
            if (!_monitorSwitch.IsOpen) return;
            var text = string.Format("<End Download>");
            _actionShowMessage(text);
        }

        private void OnBegin()
        {
            if (!_monitorSwitch.IsOpen) return;
            var text = string.Format("<Begin Download>");
            _actionShowMessage(text);
        }

        public void Dispose()
        {
            // Detaches the same five handlers the constructor attached.
            _source.OnBegin -= OnBegin;
            _source.OnEnd -= OnEnd;
            _source.OnCancelled -= OnCancelled;
            _source.OnBeginDownloadItem -= OnBeginDownloadItem;
            _source.OnEndDownloadItem -= OnEndDownloadItem;
        }
    }

}
