/*
 * Drives program startup end to end and checks what the window and the monitor show. Start writes
 * the hotel, receiver and PDA text files into the TXT folder and builds the main window from a
 * Block3_0, a Sender and a Dispatcher. It then shows the window and pumps pending messages so the
 * startup work has run before any assertion. Tests find controls by walking the control tree with
 * All, read the monitor's text, and reach private fields by reflection to raise download events by
 * hand. Other tests call Runtime.GetAccessorMetas directly on RuntimeData built by Data, or check
 * log file rolling and the IX.txt poll interval.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using log4net;
using log4net.Config;
using Migrant.Blocks;
using Migrant.Engine;
using Xunit;

namespace Migrant.Tests
{
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Every Start call overwrites the same three files here, so each test must write all three
        /// before its window reads them.
        /// </summary>
        private static readonly string TxtFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TXT");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own handler, released
        /// in Dispose.
        /// </summary>
        private readonly UdpHandler _udp = new UdpHandler(0, new UdpListener(new IPEndPoint(IPAddress.Loopback, 9)));

        /// <summary>
        /// Both arguments are raw file contents, such as "1 COM7" (receiver number and port) and
        /// "00000001 1" (PDA code and the receiver it belongs to), one entry per CRLF line.
        /// </summary>
        private MainWindow Start(string 接收器, string 点菜机)
        {
            Directory.CreateDirectory(TxtFolder);
            File.WriteAllText(Path.Combine(TxtFolder, "酒店.TXT"), "测试酒店\r\n", Constants.DefaultEncoding);
            File.WriteAllText(Path.Combine(TxtFolder, "接收器.TXT"), 接收器, Constants.DefaultEncoding);
            File.WriteAllText(Path.Combine(TxtFolder, "点菜机.TXT"), 点菜机, Constants.DefaultEncoding);
            var window = Program.CreateMainWindow(new Blocks._3_0.Block3_0(), new Sender(_udp, new IPEndPoint(IPAddress.Loopback, 9)), new Dispatcher());
            window.Show();
            // Pending window messages are processed here so the load handlers and any posted UI
            // updates run before the caller asserts.
            Application.DoEvents();
            return window;
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth first: each child comes before its own descendants, and the starting control
            // itself is not included.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static string MonitorText(MainWindow window)
        {
            // Reads the text of the monitor's first child control.
            return window.Monitor.Controls[0].Text;
        }

        private static object Field(object target, string name)
        {
            // GetField without DeclaredOnly still misses private fields declared on a base class,
            // and GetValue on the null result then throws.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public void Dispose()
        {
            _udp.Dispose();
        }

        [Fact]
        public void TheStartShowsReceiversAndTheirPdas()
        {
            // PDAs 1 and 2 belong to receiver 1 and PDA 3 to receiver 2, which gives the list
            // groups of 2 and 1 items.
            using (var window = Start("1 COM7\r\n2 COM8\r\n", "00000001 1\r\n00000002 1\r\n00000003 2\r\n"))
            {
                var list = All(window).OfType<ListView>().Single();
                Assert.Equal(new[] { "接收器:1 COM7", "接收器:2 COM8" }, list.Groups.Cast<ListViewGroup>().Select(g => g.Header));
                Assert.Equal(new[] { 2, 1 }, list.Groups.Cast<ListViewGroup>().Select(g => g.Items.Count));
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal(2, item.ImageIndex));

                var tree = All(window).OfType<TreeView>().Single();
                Assert.Equal(new[] { "菜品", "做法", "套餐", "套餐明细" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The second root holds one node per receiver, and their children are the PDAs: 2
                // under receiver 1 and 1 under receiver 2.
                Assert.Equal(new[] { 2, 1 }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Nodes.Count));

                Assert.True(window.Monitor.Visible);
                var text = MonitorText(window);
                Assert.Contains("酒店名称:测试酒店", text);
                Assert.Contains(" 接收器:2 COM8", text);
                Assert.Contains("   点菜机:3", text);
                // The start goes on after receiver 1 fails: the failure is only written to the
                // monitor, and the window still opens.
                Assert.Contains("无法启动编号为1的接收器!", text);
                window.Close();
            }
        }

        [Fact]
        public void ConfigurationErrorsAreReported()
        {
            // Receiver 9 is out of range and PDA 2 names the missing receiver 3; both are reported
            // and left out, so only one group remains.
            using (var window = Start("1 COM7\r\n9 COM9\r\n", "00000001 1\r\n00000002 3\r\n"))
            {
                Assert.Single(All(window).OfType<ListView>().Single().Groups);
                Assert.Contains("接收器编号必须在 1~8 之间,实际为9!", MonitorText(window));
                Assert.Contains("不存在编号为3的接收器!", MonitorText(window));
                window.Close();
            }

            // A bad port name is thrown instead of reported, so Start returns no window at all.
            var error = Assert.Throws<ConfigurationException>(() => Start("1 TTY1\r\n", "00000001 1\r\n"));
            Assert.Equal("1号接收器的串口号必须以COM开头!", error.Message);
        }

        [Fact]
        public void TheStatusLineAndTheMonitorShowTheDownloadEvents()
        {
            using (var window = Start("1 COM7\r\n", "00000001 1\r\n"))
            {
                // Reflection reaches the widget's Download task and its raiser, so download events
                // can be raised without a real receiver.
                var download = (Download)Field(All(window).OfType<WidgetDownload>().Single(), "_task");
                var raiser = (IDownloadRaiser)Field(download, "_raiser");
                raiser.RaiseBegin(1, "COM7", "菜品");
                Application.DoEvents();
                Assert.Equal("<Begin Download> 1/COM7-菜品", window.Controls.OfType<StatusStrip>().Single().Items[0].Text);
                Assert.Contains("<Begin Download> 1/COM7-菜品", MonitorText(window));

                // Once the monitor is closed, the End event still updates the status strip but is
                // neither appended to the monitor nor reopens it.
                window.Monitor.Close();
                raiser.RaiseEnd(1, "COM7", "菜品");
                Application.DoEvents();
                Assert.False(window.Monitor.Visible);
                Assert.Equal("<End Download> 1/COM7-菜品", window.Controls.OfType<StatusStrip>().Single().Items[0].Text);
                Assert.DoesNotContain("<End Download>", MonitorText(window));
                window.Close();
            }
        }

        [Fact]
        public void LogFilesAreWrittenAndOldOnesDeleted()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Directory.CreateDirectory(folder);
            // The date suffix matches the rolled file names; one file is 8 days old and one is 2
            // days old, and the configured appender should delete only the first.
            var old = Path.Combine(folder, "Migrant.log" + DateTime.Now.AddDays(-8).ToString(".yyyy-MM-dd"));
            var recent = Path.Combine(folder, "Migrant.log" + DateTime.Now.AddDays(-2).ToString(".yyyy-MM-dd"));
            File.WriteAllText(old, "");
            File.WriteAllText(recent, "");

            var config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Migrant.exe.config"));
            // Uses the log4net section of the program's own config file, so the appender under
            // test is the one the program runs with.
            XmlConfigurator.Configure((XmlElement)config.SelectSingleNode("/configuration/log4net"));
            LogManager.GetLogger(typeof(StartTests)).Info("日志测试");

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            // FileShare.ReadWrite is needed because the appender keeps the log file open for
            // writing.
            using (var reader = new StreamReader(new FileStream(Path.Combine(folder, "Migrant.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("日志测试", reader.ReadToEnd());
        }

        [Fact]
        public void IXTxtSetsThePollInterval()
        {
            try
            {
                // IX.txt is relative to the current directory. The finally block writes 500 and
                // reads again so the static Interval is restored for other tests before the file
                // is deleted.
                File.WriteAllText("IX.txt", "200");
                ConfigurableParameters.Read();
                Assert.Equal(TimeSpan.FromMilliseconds(200), ConfigurableParameters.Interval);
            }
            finally
            {
                File.WriteAllText("IX.txt", "500");
                ConfigurableParameters.Read();
                File.Delete("IX.txt");
            }
        }

        private static RuntimeData Data(I接收器 接收器, params 点菜机[] 点菜机s)
        {
            return new RuntimeData("测试") { 酒店名称 = "", 接收器s = new[] { 接收器 }, 点菜机s = 点菜机s };
        }

        /// <summary>
        /// Each row breaks one rule while the other fields stay at the valid COM1, channel 0,
        /// system 1 and power 7.
        /// </summary>
        [Theory]
        [InlineData("TTY1", 0, 1, 7, "1号接收器的串口号必须以COM开头!")]
        [InlineData("COM12", 0, 1, 7, "1号接收器的串口号必须有四个字符!")]
        [InlineData("COMx", 0, 1, 7, "1号接收器的串口号的第四个字符必须为数字!")]
        [InlineData("COM1", 8, 1, 7, "1号接收器的信道编号必须在0~7之间!")]
        [InlineData("COM1", 0, 0, 7, "1号接收器的系统编号不能为零!")]
        [InlineData("COM1", 0, 256, 7, "1号接收器的系统编号不能大于255!")]
        [InlineData("COM1", 0, 1, 8, "1号接收器的功率必须在0~7之间!")]
        public void AReceiverOutsideTheRulesStopsTheStart(string com, int channel, int system, int power, string message)
        {
            var 接收器 = new 接收器 { 编号 = new Code(1), COM端口 = com, 信道编号 = new Code(channel), 系统编号 = new Code(system), 功率 = new Code(power) };
            // Receiver field errors throw ConfigurationException instead of being written to the
            // builder.
            var error = Assert.Throws<ConfigurationException>(() => Runtime.GetAccessorMetas(new StringBuilder(), Data(接收器)));
            Assert.Equal(message, error.Message);
        }

        [Fact]
        public void ReceiversAndPdasOutsideTheRulesAreLeftOutAndReported()
        {
            var builder = new StringBuilder();
            // Receivers: a valid 1 on COM1, a second receiver 1, and receiver 0. PDA 6 points at
            // receiver 2, which is not kept.
            var data = new RuntimeData("测试")
            {
                酒店名称 = "",
                接收器s = new I接收器[] { new 接收器 { 编号 = new Code(1), COM端口 = "COM1" }, new 接收器 { 编号 = new Code(1), COM端口 = "COM2" }, new 接收器 { 编号 = new Code(0), COM端口 = "COM3" } },
                点菜机s = new[] { new 点菜机 { 编号 = new Code(5), 接收器编号 = new Code(1) }, new 点菜机 { 编号 = new Code(6), 接收器编号 = new Code(2) } }
            };

            // Only the first receiver survives, with PDA 5 as its single code.
            var meta = Runtime.GetAccessorMetas(builder, data).Single();

            Assert.Equal("COM1", meta.PortName);
            Assert.Equal(new byte[] { 5 }, meta.Codes4PDA);
            // The builder gets one line per rejected entry, in exactly this order.
            Assert.Equal(new[] { "接收器编号必须在 1~8 之间,实际为0!", "已经存在编号为1的接收器!", "不存在编号为2的接收器!" },
                         builder.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ChecksInTheDownloadTreeSpreadToReceiversAndItems()
        {
            using (var window = Start("1 COM7\r\n2 COM8\r\n", "00000001 1\r\n00000002 1\r\n00000003 2\r\n"))
            {
                var tree = All(window).OfType<TreeView>().Single();
                var items = tree.Nodes[0];
                var receivers = tree.Nodes[1];
                var label = All(window).OfType<Label>().Single(l => l.Text.StartsWith("共选择"));
                Assert.True(items.Checked);
                Assert.False(receivers.Checked);

                // Checking one PDA marks only its own receiver as accessing and checks the
                // receivers root.
                receivers.Nodes[0].Nodes[1].Checked = true;
                Assert.True(((IAccessing)receivers.Nodes[0].Tag).InAccessing);
                Assert.False(((IAccessing)receivers.Nodes[1].Tag).InAccessing);
                Assert.True(receivers.Checked);
                Assert.Equal("共选择:1台点菜器", label.Text);

                // Unchecking and rechecking the root spreads to every receiver and PDA. The label
                // then counts 2, matching the two receivers rather than the three PDAs.
                receivers.Checked = false;
                receivers.Checked = true;
                Assert.All(receivers.Nodes.Cast<TreeNode>(), node => Assert.True(((IAccessing)node.Tag).InAccessing));
                Assert.True(receivers.Nodes[1].Nodes[0].Checked);
                Assert.Equal("共选择:2台点菜器", label.Text);

                // The items root stays checked while any child is checked, and clears only once
                // all four are unchecked.
                items.Nodes[0].Checked = false;
                Assert.False(((IDownloadItem)items.Nodes[0].Tag).Selected);
                Assert.True(items.Checked);
                foreach (TreeNode node in items.Nodes)
                    node.Checked = false;
                Assert.False(items.Checked);
                window.Close();
            }
        }
    }
}
