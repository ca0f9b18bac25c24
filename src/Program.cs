/*
 * Starts the program: sets up dependencies and logging, reads configuration, then builds the main
 * window around a UDP link to the back office. The "BackOffice" setting gives the remote endpoint
 * and "UdpPort" the local port, and a Dispatcher receives what the UDP listener hears.
 * CreateMainWindow reads the runtime data, makes one Accessor per receiver, and gives them all one
 * event sink and one cancel switch. It then builds the Download, starts the receivers and shows
 * the collected messages in the monitor. A ConfigurationException from that step is shown to the
 * user and ends the program.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

using log4net;
using log4net.Config;

using Migrant.Blocks;
using Migrant.Engine;

namespace Migrant
{
    public static class Program
    {
        [STAThread]
        private static void Main()
        {
            Dependencies.Initialize();
            Run();
        }

        private static void Run()
        {
            XmlConfigurator.Configure();
            ConfigurableParameters.Read();

            // Expects "address:port". A missing setting or missing colon throws here, outside the
            // ConfigurationException handler below.
            var value = ConfigurationManager.AppSettings["BackOffice"].Split(':');
            var backOffice = new IPEndPoint(IPAddress.Parse(value[0]), Convert.ToInt32(value[1]));
            var dispatcher = new Dispatcher();
            var listener = new UdpListener(backOffice) { Listener = dispatcher };

            Application.EnableVisualStyles();
            using (var udp = new UdpHandler(Convert.ToInt32(ConfigurationManager.AppSettings["UdpPort"]), listener))
            {
                MainWindow window;
                try
                {
                    window = CreateMainWindow(new Blocks._3_0.Block3_0(), new Sender(udp, backOffice), dispatcher);
                }
                catch (ConfigurationException error)
                {
                    LogManager.GetLogger(typeof(Program)).Error(error.Message);
                    MessageBox.Show(error.Message, "Migrant");
                    return;
                }

                // BeginInvoke posts the close to the window's thread, whatever thread raises
                // Closed.
                dispatcher.Closed += () => window.BeginInvoke(new Action(window.Close));
                // UDP starts only once the close handler is attached, so any close request
                // received can reach the window.
                udp.Start();
                Application.Run(window);
            }
        }

        /// <summary>
        /// 读取酒店,接收器和点菜机,为每个接收器建一个Accessor并启动,建主窗口。
        /// </summary>
        public static MainWindow CreateMainWindow(Block block, ISend sender, Dispatcher dispatcher)
        {
            var builder = new StringBuilder();
            var data = Runtime.GetRuntimeData(block, LogManager.GetLogger(typeof(Program)), builder);
            var accessors = Runtime.GetAccessorMetas(builder, data)
                .Select(meta => new Accessor(meta, block.Commands, sender, dispatcher))
                .ToList();

            var window = new MainWindow();
            var events = new DownloadEvents(window);
            // One switch is shared by every accessor and the download, so a single cancel stops
            // them all.
            var downloadSwitch = new DownloadSwitch();
            foreach (var accessor in accessors)
            {
                accessor.Raiser = events;
                accessor.DownloadSwitch = downloadSwitch;
            }
            var download = new Download(sender, accessors, block, events, downloadSwitch);
            window.Initialize(accessors, download, events);
            // Start runs after Initialize, so receiver events are already routed to the window
            // when they begin.
            window.Start(accessors, builder);
            Runtime.ShowAccessorInformations(builder, accessors, data);
            window.Monitor.ShowMessage(builder.ToString());
            return window;
        }
    }
}
