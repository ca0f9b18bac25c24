/*
 * Runs Migrant's UDP exchange with the back office end to end on the loopback interface. A local
 * UdpClient stands in for the back office, while a UdpHandler, UdpListener, Dispatcher and Sender
 * are wired up as at start-up. Migrant writes TXT\Request{n}.TXT and sends a datagram carrying n.
 * Answer waits for that datagram, reads the request, writes Respond{n}.TXT and sends the same code
 * back, which the dispatcher passes to the waiting command. Tests cover a good answer, no answer,
 * a wrong header, a failure flag, foreign senders, logged send errors, code 255 and the codes
 * Download posts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Migrant.Blocks;
using Migrant.Blocks._3_0;
using Migrant.Engine;
using Xunit;

namespace Migrant.Tests
{
    /// <summary>
    /// The test plays the back office on 127.0.0.1 against Migrant's UDP pieces wired as the start wires them,
    /// with the real TXT\Request{n}.TXT / TXT\Respond{n}.TXT files.
    /// </summary>
    public class BackOfficeExchangeTests : IDisposable
    {
        /// <summary>
        /// Number handed to CommandInvoke; the unanswered test shows it is the code Migrant sends
        /// to the back office, so the exchange uses Request7.TXT and Respond7.TXT.
        /// </summary>
        private const int Receiver = 7;
        /// <summary>
        /// Both sides read and write the file pair in this folder, so the constructor creates it
        /// before any test runs.
        /// </summary>
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory + "/TXT/";

        /// <summary>
        /// Port 0 lets the OS pick a free port; the resulting endpoint is both the only source
        /// UdpListener accepts and the destination Sender uses.
        /// </summary>
        private readonly UdpClient _backOffice = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly Dispatcher _dispatcher = new Dispatcher();
        private readonly UdpHandler _udp;
        private readonly Sender _sender;

        public BackOfficeExchangeTests()
        {
            Directory.CreateDirectory(Folder);
            // Without a timeout a missing datagram would block ReceiveWakeUp forever; after 10 s
            // Receive throws and the test fails.
            _backOffice.Client.ReceiveTimeout = 10000;
            var backOffice = (IPEndPoint)_backOffice.Client.LocalEndPoint;
            // Port 0 again: the handler's real port is read back through LocalPort when the test
            // wakes Migrant.
            _udp = new UdpHandler(0, new UdpListener(backOffice) { Listener = _dispatcher });
            _udp.Start();
            _sender = new Sender(_udp, backOffice);
        }

        public void Dispose()
        {
            _udp.Dispose();
            _backOffice.Close();
        }

        /// <summary>
        /// Reads the code at offset 8, past the header, matching the layout WakeMigrant builds;
        /// BitConverter uses the machine's byte order on both sides.
        /// </summary>
        private int ReceiveWakeUp()
        {
            // Only the out buffer that Receive fills with the sender's address; the values given
            // are ignored.
            var from = new IPEndPoint(IPAddress.Any, 0);
            return BitConverter.ToInt32(_backOffice.Receive(ref from), 8);
        }

        private void WakeMigrant(UdpClient from, int code)
        {
            // A datagram is UdpHandler.Header followed by the four bytes of the code.
            var bytes = UdpHandler.Header.Concat(BitConverter.GetBytes(code)).ToArray();
            // The socket passed as from fixes the source endpoint, which is what the listener
            // filters on.
            from.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, _udp.LocalPort));
        }

        /// <summary>Answers the next request: the header line given, then the lines each ended by "\r"; returns the request text.</summary>
        private System.Threading.Tasks.Task<string> Answer(string header, params string[] lines)
        {
            // Runs on the thread pool because the test thread is blocked inside the command's
            // Invoke while the answer is served.
            return System.Threading.Tasks.Task.Run(() =>
            {
                var n = ReceiveWakeUp();
                var request = File.ReadAllText(Folder + "Request" + n + ".TXT", Constants.DefaultEncoding);
                // For example, Answer("03 00000003", "1", "1", "催菜成功") writes "03
                // 00000003\r1\r1\r催菜成功\r".
                File.WriteAllText(Folder + "Respond" + n + ".TXT", header + "\r" + string.Concat(lines.Select(l => l + "\r")), Constants.DefaultEncoding);
                // Migrant is woken only after the respond file is complete, so it never reads a
                // partial answer.
                WakeMigrant(_backOffice, n);
                return request;
            });
        }

        /// <summary>PDA 3 asks 催菜 (table 0012, dish 00001001, 2.5) through the real exchange.</summary>
        private Command催菜 Run催菜(out object result)
        {
            // TextCode "03" must agree with 命令 in the header below, which the back office echoes
            // as its first line.
            var command = new Command催菜 { BitsCode = 3, TextCode = "03", Name = "催菜" };
            // Code(3) is written as "00000003", so the header line expected back is "03 00000003".
            var invoke = new CommandInvoke(_sender, _dispatcher, Receiver, new CommandHeader { 命令 = "03", 点菜机机号 = new Code(3) });
            // The first eight zero bytes take the place of the frame header; the 11 data bytes
            // after them match the count passed to GetArguments, as in FakeBackOffice.Run.
            var request = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0x00, 0x12, 0xAA, 0xAA, 0x00, 0x00, 0x10, 0x01, 0x00, 0x02, 0x32 };
            // Invoke blocks until the respond file arrives or the exchange fails with an
            // exception.
            result = command.Invoke(invoke, command.GetArguments(new Code(3), 11, request));
            return command;
        }

        [Fact]
        public void PdaCommandRunsThroughTheBackOffice()
        {
            // Answer is started first, so the back office is already waiting when Migrant sends
            // its wake-up.
            var backOffice = Answer("03 00000003", "1", "1", "催菜成功");
            object result;
            var command = Run催菜(out result);

            // Splitting on both '\r' and '\n' with RemoveEmptyEntries accepts either line ending
            // in the request file.
            Assert.Equal(new[] { "03 00000003", "0012 00001001   2.50" }, backOffice.Result.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            var bits = new byte[100];
            // Converts the result as it would be returned to the PDA; the text keeps a trailing
            // "\r", which is trimmed.
            var length = command.ReturnValueConverter.ConvertObject2Bits(result, 0, bits);
            Assert.Equal("催菜成功", Constants.DefaultEncoding.GetString(bits, 0, length).TrimEnd('\r'));
            Assert.True(command.Waiting);
        }

        [Fact]
        public void UnansweredRequestEndsInRespondError()
        {
            object result;
            // Nothing writes Respond7.TXT here, so Invoke ends in RespondErrorException.
            Assert.Throws<RespondErrorException>(() => Run催菜(out result));
            // The wake-up was still sent, and with the receiver's code.
            Assert.Equal(Receiver, ReceiveWakeUp());
        }

        [Fact]
        public void WrongHeaderEndsInRespondError()
        {
            // The echoed PDA number 4 differs from the 3 in the request header; the error message
            // must name the number it got.
            Answer("03 00000004", "1", "0", "催菜成功");
            object result;
            Assert.Contains("00000004", Assert.Throws<RespondErrorException>(() => Run催菜(out result)).Message);
        }

        [Fact]
        public void FailureFlagEndsInRespondErrorFromClient()
        {
            // A first line of "0" makes the command throw RespondErrorFromClientException carrying
            // the text line as its message.
            Answer("03 00000003", "0", "0", "无此菜品");
            object result;
            var error = Assert.Throws<RespondErrorFromClientException>(() => Run催菜(out result));
            Assert.Equal("无此菜品", error.Message.TrimEnd('\r'));
        }

        [Fact]
        public void WakeUpsComeOnlyFromTheBackOffice()
        {
            // Clears any earlier signal, so Wait only sees wake-ups sent after this point.
            _dispatcher.Reset(Receiver);
            // The stranger has its own port, so its datagram, though otherwise identical, must not
            // reach the dispatcher.
            using (var stranger = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                WakeMigrant(stranger, Receiver);
            Assert.False(_dispatcher.Wait(Receiver, TimeSpan.FromMilliseconds(500)));

            WakeMigrant(_backOffice, Receiver);
            Assert.True(_dispatcher.Wait(Receiver, TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void AFailedSendOrAFailingListenerDoesNotStopTheExchange()
        {
            // the test host swallows a thread pool thread's exception: the send's error must be caught and logged
            var log = new log4net.Appender.MemoryAppender();
            // The logger UdpHandler logs through; a MemoryAppender on it collects events for the
            // assertion at the end.
            var logger = (log4net.Repository.Hierarchy.Logger)log4net.LogManager.GetLogger(typeof(UdpHandler)).Logger;
            // log4net's hierarchy treats every level as disabled until it is marked configured, so
            // without this the appender would receive nothing.
            logger.Repository.Configured = true;
            logger.AddAppender(log);
            // Sending to port 0 fails; the handler must log the error and keep working, which the
            // next send proves by arriving.
            _udp.Send(new IPEndPoint(IPAddress.Loopback, 0), new byte[12]);
            _sender.Send(Receiver);
            Assert.Equal(Receiver, ReceiveWakeUp());

            _dispatcher.Reset(Receiver);
            // Code 255 raises Closed, as Code255Closes shows; this handler throws, and the later
            // wake-up must still be dispatched.
            _dispatcher.Closed += () => { throw new InvalidOperationException("the window is gone"); };
            WakeMigrant(_backOffice, 255);
            WakeMigrant(_backOffice, Receiver);
            Assert.True(_dispatcher.Wait(Receiver, TimeSpan.FromSeconds(5)));
            // Detached before asserting so the appender does not stay on the shared logger for
            // later tests.
            logger.RemoveAppender(log);
            Assert.Contains(log.GetEvents(), e => e.RenderedMessage.StartsWith("Send udp error"));
        }

        [Fact]
        public void Code255Closes()
        {
            // The event lets the test wait up to 5 s for Closed, whichever thread raises it.
            var closed = new ManualResetEvent(false);
            _dispatcher.Closed += () => closed.Set();
            WakeMigrant(_backOffice, 255);
            Assert.True(closed.WaitOne(5000));
        }

        [Fact]
        public void DownloadPosts100And101()
        {
            // With no accessors and an empty block, Download has nothing to write and only posts
            // its begin and end codes.
            var download = new Download(_sender, new IAccessing[0], new EmptyBlock(), new Raiser(), new Switch());
            download.Execute();
            Assert.Equal((int)MessageCode.BeginProcessBitsAndWriteResult, ReceiveWakeUp());
            download.Process();
            Assert.Equal((int)MessageCode.End, ReceiveWakeUp());
        }

        /// <summary>
        /// Block with no download items and an empty command list.
        /// </summary>
        private class EmptyBlock : Block
        {
            public override IEnumerable<IDownloadItem> DownloadItems { get { return new IDownloadItem[0]; } }
            public override ICommand Commands { get { return new Commands(new ICommandParser[0]); } }
        }

        private class Switch : IDownloadSwitch
        {
            public bool IsCancelled { get; set; }
        }

        /// <summary>
        /// Raiser whose events are all ignored; Download needs one but this test only checks the
        /// posted codes.
        /// </summary>
        private class Raiser : IDownloadRaiser
        {
            public void RaiseBegin() { }
            public void RaiseGotText() { }
            public void RaiseGotBits() { }
            public void RaiseSetPackageNumber(int packageNumber) { }
            public void RaiseEnd() { }
            public void RaiseCancelled() { }
            public void RaiseBegin(int code, string portName, ReturnInfomation information) { }
            public void RaiseEnd(int code, string portName, ReturnInfomation information) { }
            public void RaiseBegin(int code, string portName, string propertyName) { }
            public void RaiseEnd(int code, string portName, string propertyName) { }
            public void RaiseError(string propertyName, Exception exception) { }
            public void RaiseError(int code, string portName, Exception exception) { }
            public void RaiseError(int code, string portName, string propertyName, Exception exception) { }
            public void RaiseProcessing(int code, string portName, string propertyName, int complete, byte[] codes) { }
        }
    }
}
