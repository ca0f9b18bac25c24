/*
 * Builds the main form in code: a tab for receiver states, a tab for downloads, a status-bar
 * label, and a menu item that brings up the separate monitor window. Initialize must run before
 * receiver events arrive. It creates the handle, wires the two widgets, and attaches interceptors
 * that route download and receiver events to the status label and the monitor through BeginInvoke.
 * Start then starts each receiver and keeps those that started. On close, the interceptors are
 * disposed and only the started receivers are stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using log4net;

namespace Migrant
{
    /// <summary>
    /// 主窗口:接收器状态,下载,状态栏和监视器。
    /// </summary>
    public class MainWindow : Form
    {
        private static readonly ILog _Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);
        private readonly WidgetStates widget_States;
        private readonly WidgetDownload widget_Download;
        private readonly ToolStripStatusLabel label_Status;
        /// <summary>
        /// Interceptors created in Initialize and disposed in OnFormClosed, so events stop reaching
        /// the form once it has closed.
        /// </summary>
        private readonly List<IDisposable> _interceptors = new List<IDisposable>();
        /// <summary>
        /// Holds only receivers whose Start succeeded; OnFormClosed stops just these.
        /// </summary>
        private readonly List<IAccessing> _started = new List<IAccessing>();

        public MainWindow()
        {
            Monitor = new MonitorWindow();
            widget_States = new WidgetStates { Dock = DockStyle.Fill };
            widget_Download = new WidgetDownload { Dock = DockStyle.Fill };
            label_Status = new ToolStripStatusLabel();

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(new TabPage("接收器"));
            tabs.TabPages[0].Controls.Add(widget_States);
            tabs.TabPages.Add(new TabPage("下载"));
            tabs.TabPages[1].Controls.Add(widget_Download);

            var menu = new MenuStrip();
            menu.Items.Add("监视器", null, (sender, e) => ShowMonitor());
            var status = new StatusStrip();
            status.Items.Add(label_Status);

            // WinForms docks the last-added control first, so the menu and the status strip take
            // their edges and the tabs fill what remains.
            Controls.Add(tabs);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Text = "Migrant";
            Size = new Size(640, 520);
        }

        public MonitorWindow Monitor { get; private set; }

        /// <summary>
        /// 显示接收器和下载,把下载和接收器的事件接到状态栏和监视器。
        /// </summary>
        public void Initialize(IEnumerable<IAccessing> accessors, Download download, IDownloadMonitor monitor)
        {
            // 接收器的事件在它自己的线程上发生,先建窗口句柄以便转到窗口的线程。
            CreateHandle();

            // Both actions are called through BeginInvoke, so the raising thread does not wait and
            // the form's thread updates the controls.
            Action<string> actionShowStatus = ShowStatus;
            Action<string> actionShowMessage = Monitor.ShowMessage;
            Action<string> showStatus = text => BeginInvoke(actionShowStatus, text);
            Action<string> showMessage = text => BeginInvoke(actionShowMessage, text);

            widget_States.Initialize(accessors);
            // Messages from the download widget are shown in message boxes owned by this form.
            widget_Download.Initialize(true, monitor, download, message => MessageBox.Show(this, message), accessors);

            _interceptors.Add(new StatusEventInterceptor(monitor, showStatus));
            _interceptors.Add(new LogEventInterceptor(monitor, Monitor, showMessage));
            // Each receiver gets two interceptors: one for the status label and one for the
            // monitor log.
            foreach (var accessor in accessors)
            {
                _interceptors.Add(new Status2AccessEventInterceptor(accessor, showStatus));
                _interceptors.Add(new Log2AccessEventInterceptor(accessor, Monitor, showMessage));
            }
        }

        /// <summary>
        /// 启动接收器,无法启动的记入builder。
        /// </summary>
        public void Start(IEnumerable<IAccessing> accessors, StringBuilder builder)
        {
            foreach (var accessor in accessors)
            {
                try
                {
                    // A receiver that throws is logged and named in builder, and the loop goes on
                    // with the next one.
                    accessor.Start();
                    _started.Add(accessor);
                }
                catch (Exception error)
                {
                    _Log.Error(error.ToString());
                    builder.AppendLine(string.Format("无法启动编号为{0}的接收器!", accessor.Com));
                }
            }
        }

        private void ShowStatus(string text)
        {
            label_Status.Text = text;
        }

        private void ShowMonitor()
        {
            Monitor.Show();
            Monitor.Activate();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Setting Owner before the first show ties the monitor to this form, so it minimizes
            // and closes along with it.
            Monitor.Owner = this;
            ShowMonitor();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The routes are removed before the receivers stop, so events raised while stopping do
            // not reach the closing form.
            widget_States.StopIntercept();
            foreach (var interceptor in _interceptors)
                interceptor.Dispose();
            foreach (var accessor in _started)
                accessor.Stop();
            base.OnFormClosed(e);
        }
    }
}
