/*
 * A WinForms control that runs a Download task and reports on it, using a checkable tree built by
 * TreeProcess, a log text box, a progress bar and a button that starts or cancels the download.
 * Initialize must run before the button is used, because it supplies the task and monitor and
 * subscribes to the monitor's events, whose handlers write to the log and the progress bar. A
 * click starts Begin on a thread-pool thread through the delegate's BeginInvoke. Begin runs the
 * task and sends error text and the End step back to the UI thread with Control.BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using Migrant.Properties;

namespace Migrant
{
    public class WidgetDownload : UserControl
    {
        private static readonly ILog _Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);
        /// <summary>
        /// Separate logger for unexpected exceptions, which it records with full stack text; parse
        /// errors go to _Log as their message only.
        /// </summary>
        private static readonly ILog _LogUnknown = LogManager.GetLogger("WidgetDownload_Unknown");
        private readonly Action _actionBegin;
        private readonly Action _actionEnd;
        /// <summary>
        /// Guards _downloading together with the button label, because both the click handler and
        /// End change them.
        /// </summary>
        private readonly object _downloadLock = new object();
        /// <summary>
        /// True from the click that starts the task until End runs on the UI thread; while it is
        /// true, a click cancels instead of starting again.
        /// </summary>
        private bool _downloading;
        private Download _task;
        private Action<string> _actionError;
        private readonly TreeProcess _treeProcess;
        /// <summary>
        /// When true, OnEnd also logs the hints of each selected item.
        /// </summary>
        private bool _showHint;
        private IDownloadMonitor _monitor;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ImageList images_Tree;
        private TextBox text_UpLog;
        private Label label_点菜器_Number;

        private TreeView tree_点菜机;

        private Button button_Download;
        private Label label_Action;
        private ProgressBar progress;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.images_Tree = new System.Windows.Forms.ImageList(this.components);
            this.text_UpLog = new System.Windows.Forms.TextBox();
            this.label_点菜器_Number = new System.Windows.Forms.Label();
            this.tree_点菜机 = new System.Windows.Forms.TreeView();
            this.label_Action = new System.Windows.Forms.Label();
            this.button_Download = new System.Windows.Forms.Button();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // images_Tree
            // 
            this.images_Tree.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.images_Tree.ImageSize = new System.Drawing.Size(16, 16);
            this.images_Tree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // text_UpLog
            // 
            this.text_UpLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.text_UpLog.Location = new System.Drawing.Point(191, 42);
            this.text_UpLog.Multiline = true;
            this.text_UpLog.Name = "text_UpLog";
            this.text_UpLog.Size = new System.Drawing.Size(406, 355);
            this.text_UpLog.TabIndex = 36;
            // 
            // label_点菜器_Number
            // 
            this.label_点菜器_Number.AutoSize = true;
            this.label_点菜器_Number.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_点菜器_Number.Location = new System.Drawing.Point(3, 13);
            this.label_点菜器_Number.Name = "label_点菜器_Number";
            this.label_点菜器_Number.Size = new System.Drawing.Size(101, 12);
            this.label_点菜器_Number.TabIndex = 35;
            this.label_点菜器_Number.Text = "共选择:0台点菜器";
            // 
            // tree_点菜机
            // 
            this.tree_点菜机.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left)));
            this.tree_点菜机.CheckBoxes = true;
            this.tree_点菜机.ImageIndex = 0;
            this.tree_点菜机.ImageList = this.images_Tree;
            this.tree_点菜机.Location = new System.Drawing.Point(3, 42);
            this.tree_点菜机.Name = "tree_点菜机";
            this.tree_点菜机.SelectedImageIndex = 0;
            this.tree_点菜机.ShowLines = false;
            this.tree_点菜机.ShowPlusMinus = false;
            this.tree_点菜机.Size = new System.Drawing.Size(182, 355);
            this.tree_点菜机.TabIndex = 33;
            // 
            // label_Action
            // 
            this.label_Action.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Action.AutoSize = true;
            this.label_Action.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Action.Location = new System.Drawing.Point(544, 13);
            this.label_Action.Name = "label_Action";
            this.label_Action.Size = new System.Drawing.Size(53, 12);
            this.label_Action.TabIndex = 37;
            this.label_Action.Text = "开始下载";
            // 
            // button_Download
            // 
            this.button_Download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Download.FlatAppearance.BorderSize = 0;
            this.button_Download.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Download.Image = global::Migrant.Properties.Resources.下载默认;
            this.button_Download.Location = new System.Drawing.Point(498, 3);
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new System.Drawing.Size(40, 33);
            this.button_Download.TabIndex = 24;
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new System.EventHandler(this.ButtonDownloadClick);
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(148, 13);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(344, 12);
            this.progress.TabIndex = 38;
            this.progress.Visible = false;
            // 
            // WidgetDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.progress);
            this.Controls.Add(this.label_Action);
            this.Controls.Add(this.text_UpLog);
            this.Controls.Add(this.label_点菜器_Number);
            this.Controls.Add(this.tree_点菜机);
            this.Controls.Add(this.button_Download);
            this.Name = "WidgetDownload";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public WidgetDownload()
        {
            _actionBegin = Begin;
            _actionEnd = End;
            InitializeComponent();
            // Created after InitializeComponent because it needs the tree control; SetCount is the
            // callback that refreshes the label showing the selection count.
            _treeProcess = new TreeProcess(tree_点菜机, SetCount);
            label_Action.ForeColor = SystemColors.ActiveCaptionText;
            label_点菜器_Number.ForeColor = SystemColors.ActiveCaptionText;
        }

        public void Initialize(bool showHint, IDownloadMonitor monitor, Download task, Action<string> actionError, IEnumerable<IAccessing> accessors)
        {
            _showHint = showHint;
            _monitor = monitor;
            _task = task;
            _actionError = actionError;
            // Calling Initialize again subscribes every handler a second time and appends the
            // images again.
            _treeProcess.Initialize(monitor, task.Items, accessors);
            _monitor.OnBegin += OnBegin;
            _monitor.OnGotText += OnGotText;
            _monitor.OnGotBits += OnGotBits;
            _monitor.OnSetPackageNumber += OnSetPackageNumber;

            _monitor.OnEnd += OnEnd;
            _monitor.OnCancelled += OnCancelled;
            _monitor.OnBeginAtAccessor += OnBeginAtAccessor;
            _monitor.OnEndAtAccessor += OnEndAtAccessor;
            _monitor.OnBeginDownloadItem += OnBeginDownloadItem;
            _monitor.OnEndDownloadItem += OnEndDownloadItem;
            _monitor.OnProcessing += OnProcessing;

            _monitor.OnError += OnError;
            _monitor.OnError4Property += OnError4Property;
            _monitor.OnError4Port += OnError4Port;
            var images = new[]
                             {
                                 Resources.推荐菜品, Resources.退菜理由, Resources.餐台, Resources.菜品, Resources.菜品类别,
                                 Resources.点菜机, Resources.点菜机未连接, Resources.点菜机以连接, Resources.点菜机正在下载, Resources.做法,
                                 Resources.数据项, Resources.套餐
                             };
            // Each image's index in the tree's ImageList follows this array order, 0 through 11;
            // the designer sets the tree's default image index to 0.
            images_Tree.Images.AddRange(images);
        }

        private void ButtonDownloadClick(object sender, EventArgs e)
        {
            lock (_downloadLock)
            {
                // A second click only requests cancellation; _downloading stays true until Begin
                // finishes and End resets it.
                if (_downloading)
                {
                    _task.Cancel();
                }
                else
                {
                    _downloading = true;
                    label_Action.Text = "中止下载";
                    // Runs Begin on a thread-pool thread; exceptions from the task are caught
                    // there, not here.
                    _actionBegin.BeginInvoke(null, null);
                }
            }
        }

        private void Begin()
        {
            try
            {
                // Both catch blocks swallow the exception, so End is always queued afterwards and
                // the button returns to its start state. ParseTextException messages are shown to
                // the user, while any other exception is logged in full and replaced by a generic
                // message.
                _task.Execute();
            }
            catch (ParseTextException error)
            {
                _Log.Error(error.Message);
                BeginInvoke(_actionError, "下载时," + error.Message);
            }
            catch (Exception error)
            {
                _LogUnknown.Error(error.ToString());
                BeginInvoke(_actionError, "下载时,接口程序内部错误!请联系软件供应商!");
            }
            BeginInvoke(_actionEnd);
        }

        private void End()
        {
            lock (_downloadLock)
            {
                _downloading = false;
                label_Action.Text = "开始下载";
            }
        }

        private void SetCount()
        {
            label_点菜器_Number.Text = string.Format("共选择:{0}台点菜器", GetCount());
        }

        /// <summary>
        /// Counts the task's accessors whose InAccessing is true; because it reads _task, it throws
        /// NullReferenceException if Initialize has not run.
        /// </summary>
        public int GetCount()
        {
            int count = 0;
            foreach (IAccessing accessor in _task.Accessors)
            {
                if (accessor.InAccessing)
                {
                    count++;
                }
            }
            return count;
        }

        private void OnBegin()
        {
            text_UpLog.Clear();
            Log("开始操作!");
        }

        private void OnGotText()
        {
            Log("正在获取数据!");
        }

        private void OnGotBits()
        {
            Log("正在解析数据!");
            progress.Visible = true;
        }

        /// <summary>
        /// With _showHint, hints come only from items whose Selected is true, and they are logged
        /// before the success line.
        /// </summary>
        private void OnEnd()
        {
            if (_showHint)
            {
                foreach (var item in _task.Items)
                {
                    if (!item.Selected)
                    {
                        continue;
                    }
                    foreach (var hint in item.GetHints())
                    {
                        Log(hint);
                    }
                }
            }
            Log("操作成功!");
            progress.Visible = false;
        }

        private void OnCancelled()
        {
            Log("操作中断!");
        }

        private void OnBeginAtAccessor(int com, string portName, ReturnInfomation information)
        {
            // The progress bar restarts from zero for each accessor.
            progress.Value = 0;
            Log(string.Format("{0}/{1}开始下载!", com, portName));
        }

        private void OnEndAtAccessor(int com, string portName, ReturnInfomation information)
        {
            Log(string.Format("{0}/{1}完成下载!", com, portName));
        }

        private void OnBeginDownloadItem(int com, string portName, string propertyName)
        {
            Log(string.Format("{0}/{1}开始下载:{2}!", com, portName, propertyName));
        }

        private void OnEndDownloadItem(int com, string portName, string propertyName)
        {
            Log(string.Format("{0}/{1}完成下载:{2}!", com, portName, propertyName));
        }

        private void Log(string text)
        {
            text_UpLog.AppendText(text);
            text_UpLog.AppendText("\r\n");
        }

        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
        /// complete must stay within the 0..total range set by OnSetPackageNumber.
        /// </summary>
        private void OnProcessing(int com, string portName, string propertyName, int complete, byte[] codes)
        {
            progress.Value = complete;
        }

        private void OnError(int com, string portName, string propertyName, Exception error)
        {
            Log(error.Message);
        }

        private void OnError4Property(string propertyName, Exception error)
        {
            Log(error.Message);
        }

        private void OnError4Port(int com, string portName, Exception error)
        {
            Log(error.Message);
        }

        private void OnSetPackageNumber(int total)
        {
            progress.Maximum = total;
            progress.Minimum = 0;
        }
    }
}
