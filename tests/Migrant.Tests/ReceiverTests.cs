/*
 * Runs Accessor, the engine side of one serial receiver, against FakeReceiver, a simulated
 * receiver with PDAs 3 and 4, joined by Wire, an in-memory pair of streams. The constructor builds
 * the accessor with the receiver's settings, a single 催菜 command, a BackOffice stub that answers
 * request files and signals the Dispatcher directly, and a SerialPortAccessor on Migrant's end.
 * Accessor and download events are added to a locked log, which tests wait on and compare with
 * expected sequences. FakeReceiver's thread reads each frame, applies memory frames to per-PDA
 * arrays and answers configuration and polling. Tests cover start-up, downloads, cancellation, PDA
 * requests, settings, stray bytes and unknown commands.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks._3_0;
using Migrant.Engine;
using Xunit;

namespace Migrant.Tests
{
    /// <summary>
    /// The receiver side of the engine: the test plays receiver 1 (PDAs 3 and 4) over an in-memory wire.
    /// </summary>
    public class ReceiverTests : IDisposable
    {
        /// <summary>
        /// Address where every 做法 item starts; tests look for the written image at this offset in
        /// PDA memory.
        /// </summary>
        private const int Start做法 = 0x1000;
        private readonly FakeReceiver _receiver;
        private readonly Accessor _accessor;
        /// <summary>
        /// Built without a window; the Stop test swaps in one bound to a Control.
        /// </summary>
        private readonly DownloadEvents _events = new DownloadEvents(null);
        private readonly DownloadSwitch _switch = new DownloadSwitch();
        private readonly List<string> _log = new List<string>();
        private readonly BackOffice _backOffice;

        public ReceiverTests()
        {
            // ChannelNumber, SystemNumber and Power are the three bytes the receiver gets in its
            // configuration frame; SystemNumber 5 also comes back as byte 1 of replies.
            var meta = new AccessorMeta { Com = 1, PortName = "COM1", ChannelNumber = 2, SystemNumber = 5, Power = 7 };
            meta.Codes4PDA.AddRange(new byte[] { 3, 4 });
            var commands = new Commands(new ICommandParser[] { new Command催菜 { BitsCode = 3, TextCode = "03", Name = "催菜" } });
            var dispatcher = new Dispatcher();
            Stream migrantEnd, receiverEnd;
            // Bytes written on one end are read from the other.
            Wire.Create(out migrantEnd, out receiverEnd);
            _receiver = new FakeReceiver(receiverEnd, 1, 3, 4);
            // BackOffice answers each request with its own header line, then "1", "0" and "催菜好了".
            _backOffice = new BackOffice(dispatcher, "1", "0", "催菜好了");
            // InAccessing true makes Access download to this receiver;
            // UncheckedReceiverIsLeftAlone turns it off.
            _accessor = new Accessor(meta, commands, _backOffice, dispatcher,
                                     new SerialPortAccessor(migrantEnd, 1, 5))
                            {
                                Raiser = _events, DownloadSwitch = _switch, InAccessing = true
                            };
            _accessor.OnPortStateChanged += open => Log(open ? "open" : "close");
            _accessor.OnLink += info => Log("link");
            _accessor.OnDeLinked += () => Log("delinked");
            _accessor.OnIdle += info => Log("idle");
            _accessor.OnPop += info => Log("pop " + info.Address);
            _accessor.OnSuspended += () => Log("suspended");
            _accessor.OnResumed += () => Log("resumed");
            _accessor.OnRespondError += message => Log("error " + message);
            _accessor.OnExecuted += (result, time) => Log("excuted " + result.HasError);
            _accessor.OnReadHeaderErrorByte += content => Log("stray " + content.ToString("X2"));
            // Progress lines read as name, com/port, completed count and PDA list, for example "做法
            // 1/COM1 1 [3,4]".
            _events.OnProcessing += (com, port, name, complete, codes) => Log(string.Format("{0} {1}/{2} {3} [{4}]", name, com, port, complete, string.Join(",", codes)));
            _events.OnCancelled += () => Log("cancelled");
            _events.OnError4Property += (name, error) => Log("item error " + name);
        }

        public void Dispose()
        {
            _accessor.Stop();
        }

        private void Log(string line)
        {
            // Events arrive on the accessor's threads while the test thread reads the log, so
            // every access is locked.
            lock (_log) _log.Add(line);
        }

        private string[] Logged
        {
            get { lock (_log) return _log.ToArray(); }
        }

        private void WaitFor(string line)
        {
            // Polls up to 100 times with 50 ms sleeps, about 5 s, and then asserts, so a missing
            // line fails with the log in the message.
            for (var i = 0; i < 100 && !Logged.Contains(line); i++)
                Thread.Sleep(50);
            Assert.Contains(line, Logged);
        }

        private static Download做法 做法(string name, int count, int endAddress)
        {
            var item = new Download做法();
            item.Init(name, 9, Start做法, endAddress, new DynamicArrayConverter(typeof(Bits做法), 2, 100, 0));
            // One line per record: a four-digit number, the name left-aligned in 20 characters,
            // then "JL"; for i = 1 that is "0001Spicy1" plus 14 spaces and "JL".
            item.Content = string.Concat(Enumerable.Range(1, count).Select(i => string.Format("{0:0000}{1,-20}JL\n", i, "Spicy" + i)));
            // Parse is called here so the item has records to write when the test calls
            // Ready4Write.
            item.Parse();
            return item;
        }

        [Fact]
        public void ReceiverIsConfiguredLinkedAndPolled()
        {
            _accessor.Start();
            WaitFor("idle");

            // The port opens first, then the receiver links, then the first poll finds it idle.
            Assert.Equal(new[] { "open", "link", "idle" }, Logged.Take(3));
            // The configuration frame carried ChannelNumber, SystemNumber and Power in that order.
            Assert.Equal(new byte[] { 2, 5, 7 }, _receiver.Configuration);
            Assert.Equal("1/COM1", _accessor.ToString());
        }

        [Fact]
        public void DownloadWritesEachItemIntoEveryPdaWithProgressAndItemErrors()
        {
            var good = 做法("做法", 2, 0x1FFF);
            // Its range ends 10 bytes after the start, too small for the two records, so this item
            // is reported and skipped while the good one is written.
            var bad = 做法("小做法", 2, Start做法 + 10);
            good.Ready4Write(_events);
            bad.Ready4Write(_events);

            _accessor.Access(new IDownloadItem[] { good, bad });

            var image = new byte[good.DataLength];
            // Builds the expected image: a 2-byte prefix plus 36 bytes per record, 74 bytes for
            // two records.
            new DynamicArrayConverter(typeof(Bits做法), 2, 100, 0).ConvertObject2Bits(good.Parse(), 0, image);
            Assert.Equal(2 + 2 * 36, image.Length);
            // Frames addressed to PDA 0 go to every PDA, so both PDAs hold the same image.
            foreach (var pda in new byte[] { 3, 4 })
                Assert.Equal(image, _receiver.Memory[pda].Skip(Start做法).Take(image.Length));
            // The item error is raised before the accessor suspends; the last progress step has an
            // empty name and completes step 2 for PDAs 3 and 4.
            Assert.Equal(new[] { "item error 小做法", "suspended", "做法 1/COM1 1 [3,4]", " 1/COM1 2 [3,4]", "resumed" }, Logged);
        }

        [Fact]
        public void PdaRequestIsRunAgainstTheBackOfficeAndAnswered()
        {
            // Queues a request from PDA 3 with command code 3, the BitsCode of 催菜; FakeReceiver
            // returns it on the next poll.
            _receiver.Request(3, 3, 0x00, 0x12, 0xAA, 0xAA, 0x00, 0x00, 0x01, 0x01, 0x00, 0x01, 0x00);
            _accessor.Start();

            // Waits up to 5 s for Migrant's answer; if none comes, Take throws because the token
            // is cancelled.
            var reply = _receiver.Replies.Take(new CancellationTokenSource(5000).Token);

            // Header as FakeReceiver.Frame lays it out: source 'P', system 5, PDA 3, receiver 1,
            // flags 0 and the command code 3.
            Assert.Equal(new byte[] { (byte)'P', 5, 3, 1, 0, 3 }, reply.Take(6));
            // The answer text follows the 8-byte header.
            Assert.StartsWith("催菜好了", Constants.DefaultEncoding.GetString(reply, 8, reply.Length - 8));
            // The request file holds the header line and one line for the order's arguments.
            Assert.Equal("03 00000003\n0012 00000101   1.00\n", _backOffice.Request.Replace("\r", ""));
            WaitFor("excuted False");
            Assert.Contains("pop 3", Logged);
        }

        [Fact]
        public void StaticDataWritesAndReadsAPdaSetting()
        {
            var data = new StaticData(_accessor);

            data.背光灯时间 = 9;

            // The setting lands in PDA 4's memory as two bytes with the high byte first, and the
            // getter reads the same bytes back.
            Assert.Equal(new byte[] { 0, 9 }, _receiver.Memory[4].Skip(905222).Take(2));
            Assert.Equal(9, data.背光灯时间);
        }

        [Fact]
        public void PackageNumberCountsChunksAndUpdateUpToGetPackageCount()
        {
            // Thirty records make a 2 + 30 × 36 = 1082-byte image.
            var item = 做法("做法", 30, 0x1FFF);
            item.Ready4Write(_events);

            _accessor.Access(new IDownloadItem[] { item });

            Assert.Equal(3, Download.GetPackageCount(new IDownloadItem[] { item }));
            Assert.Equal(3, _accessor.PackageNumber);
            // One erase frame (0x90), two write frames (0x91) and one update frame (0x93); per the
            // test's name, the chunks and the update together make the 3 counted above.
            Assert.Equal(new byte[] { 0x90, 0x91, 0x91, 0x93 }, _receiver.Codes);
        }

        [Fact]
        public void CancelledDownloadStopsBeforeTheNextPackageAndSkipsTheUpdate()
        {
            var item = 做法("做法", 30, 0x1FFF);
            item.Ready4Write(_events);
            // Cancels on the first progress event, which comes after the first write.
            _events.OnProcessing += (com, port, name, complete, codes) => _switch.IsCancelled = true;

            _accessor.Access(new IDownloadItem[] { item, 做法("做法2", 1, 0x1FFF) });

            // Stops before the second write; no update is sent and the second item is never
            // started.
            Assert.Equal(new byte[] { 0x90, 0x91 }, _receiver.Codes);
            // Cancellation is reported once, not once per remaining item.
            Assert.Single(Logged, "cancelled");
        }

        [Fact]
        public void StopDuringADownloadReturnsThoughTheWindowIsBusyAndItsProgressArrivesLaterInOrder()
        {
            using (var window = new Control())
            {
                // The window's thread is this one; it is busy in Stop, as the main window is when it closes.
                window.CreateControl();
                // Progress is delivered through the window's thread, which only runs it when its
                // messages are pumped.
                var events = new DownloadEvents(window);
                events.OnProcessing += (com, port, name, complete, codes) => Log(string.Format("progress {0} {1}", name, complete));
                _accessor.Raiser = events;
                var item = 做法("做法", 30, 0x1FFF);
                item.Ready4Write(events);
                _accessor.Start();
                WaitFor("idle");
                // Access runs on its own thread, so this thread stays free to create and pump the
                // window.
                new Thread(() => _accessor.Access(new IDownloadItem[] { item })) { IsBackground = true }.Start();
                // Waits up to 5 s until the first write frame reaches the receiver, so Stop
                // arrives in the middle of the download.
                for (var i = 0; i < 100 && !_receiver.Codes.Contains((byte)0x91); i++)
                    Thread.Sleep(50);
                Thread.Sleep(ConfigurableParameters.Interval + ConfigurableParameters.Interval); // the polling thread now waits for the download's lock

                var stop = new Thread(_accessor.Stop);
                stop.Start();
                var stopped = stop.Join(5000);
                // If Stop has not returned within 5 s, messages are pumped until it does, so the
                // test cannot hang; stopped is already false and the assertion fails.
                while (stop.IsAlive)
                    Application.DoEvents();

                Assert.True(stopped);
                // Nothing has been pumped yet, so no progress may have been logged.
                Assert.DoesNotContain(Logged, line => line.StartsWith("progress"));
                Application.DoEvents();
                // A single pump delivers the queued progress in the order it was raised; the final
                // step has an empty name.
                Assert.Equal(new[] { "progress 做法 1", "progress 做法 2", "progress  3" }, Logged.Where(line => line.StartsWith("progress")));
            }
        }

        [Fact]
        public void UncheckedReceiverIsLeftAlone()
        {
            var item = 做法("做法", 2, 0x1FFF);
            item.Ready4Write(_events);
            // With this off, Access must send no frames and raise no events.
            _accessor.InAccessing = false;

            _accessor.Access(new IDownloadItem[] { item });

            Assert.Empty(_receiver.Codes);
            Assert.Empty(Logged);
        }

        [Fact]
        public void StrayByteBeforeAFrameIsSkippedAndReported()
        {
            // The stray byte goes out once, just before the next answer, which is the reply to the
            // configuration frame.
            _receiver.Stray = 0x55;
            _accessor.Start();
            WaitFor("idle");

            // The accessor reports the stray byte, skips it and links normally.
            Assert.Equal(new[] { "open", "stray 55", "link", "idle" }, Logged.Take(4));
        }

        [Fact]
        public void UnknownCommandCodeGetsAnErrorAnswer()
        {
            // Code 0x42 is not registered; the only command here has code 3.
            _receiver.Request(4, 0x42);
            _accessor.Start();

            var reply = _receiver.Replies.Take(new CancellationTokenSource(5000).Token);

            // Migrant answers with the Error flag and echoes the unknown code.
            Assert.Equal(new byte[] { (byte)'P', 5, 4, 1, SerialPortAccessor.Error, 0x42 }, reply.Take(6));
            // The message gives the code in decimal: 0x42 is 66.
            Assert.Equal("不支持的命令66!", Constants.DefaultEncoding.GetString(reply, 8, reply.Length - 8));
            WaitFor("excuted True");
            Assert.Contains("error 不支持的命令66!", Logged);
        }

        /// <summary>
        /// The back office: answers each request file with its header line and the given lines, then wakes Migrant.
        /// </summary>
        private class BackOffice : ISend
        {
            private readonly Dispatcher _dispatcher;
            private readonly string _answer;

            public string Request { get; private set; }

            public BackOffice(Dispatcher dispatcher, params string[] lines)
            {
                _dispatcher = dispatcher;
                _answer = string.Concat(lines.Select(line => line + "\r"));
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TXT"));
            }

            /// <summary>
            /// Stands in for the UDP exchange: it reads Request{code}.TXT, writes Respond{code}.TXT
            /// with the echoed header, and only then signals the dispatcher, so the waiting command
            /// finds the file.
            /// </summary>
            public void Send(int code)
            {
                var request = Request = Tools.ReadStringFromFile(Tools.AppendRootPath(string.Format(@"TXT\Request{0}.TXT", code)));
                // The header is the first line without its '\r', and it is written back followed
                // by "\r".
                var header = request.Split('\n')[0].TrimEnd('\r');
                Tools.WriteStringToFile(Tools.AppendRootPath(string.Format(@"TXT\Respond{0}.TXT", code)), header + "\r" + _answer);
                _dispatcher.Receive(code);
            }

            public void Send()
            {
                // Uses code 0 for a send without a code.
                Send(0);
            }
        }

        /// <summary>
        /// Plays one receiver and its PDAs over a stream (the frame comment at the top of src/SerialPortAccessor.cs).
        /// </summary>
        private class FakeReceiver
        {
            private readonly Stream _stream;
            private readonly byte _number;
            private readonly Queue<byte[]> _requests = new Queue<byte[]>();
            private readonly List<byte> _codes = new List<byte>();

            public FakeReceiver(Stream stream, byte number, params byte[] pdas)
            {
                _stream = stream;
                _number = number;
                // Each PDA gets 0x100000 bytes, so every address a test uses must be below 1 MiB.
                Memory = pdas.ToDictionary(pda => pda, pda => new byte[0x100000]);
                // A background thread, so it does not keep the test process alive; it ends when
                // Read reports the end of the stream.
                new Thread(Run) { IsBackground = true }.Start();
            }

            public Dictionary<byte, byte[]> Memory { get; private set; }
            /// <summary>
            /// Frames with codes the receiver does not handle itself, meaning Migrant's answers to
            /// PDA requests.
            /// </summary>
            public BlockingCollection<byte[]> Replies = new BlockingCollection<byte[]>();
            public byte[] Configuration { get; private set; }
            public byte? Stray { get; set; }

            /// <summary>Codes of the memory frames (erase, write, read, update) received.</summary>
            public byte[] Codes
            {
                get { lock (_codes) return _codes.ToArray(); }
            }

            public void Request(byte pda, byte code, params byte[] data)
            {
                // The system byte is left 0 here and set to the poll's system when the request is
                // handed out.
                lock (_requests) _requests.Enqueue(Frame('T', 0, pda, 0, code, data));
            }

            private byte[] Frame(char source, byte system, byte pda, byte flags, byte code, byte[] data)
            {
                // Header layout: source, system, PDA, receiver number, flags, code, then the data
                // length high byte first; 300 data bytes give 0x01, 0x2C.
                var frame = new byte[] { (byte)source, system, pda, _number, flags, code, (byte)(data.Length >> 8), (byte)data.Length };
                return frame.Concat(data).ToArray();
            }

            /// <summary>
            /// Loops because a read may return fewer bytes than asked for; returns false when the
            /// stream ends before count bytes arrive.
            /// </summary>
            private bool Read(byte[] buffer, int count)
            {
                for (var offset = 0; offset < count;)
                {
                    var n = _stream.Read(buffer, offset, count - offset);
                    if (n == 0) return false;
                    offset += n;
                }
                return true;
            }

            private void Run()
            {
                var header = new byte[8];
                while (Read(header, 8))
                {
                    // Data length from header bytes 6 and 7, high byte first.
                    var data = new byte[header[6] << 8 | header[7]];
                    if (!Read(data, data.Length)) return;
                    var answer = Handle(header, data);
                    // A null answer means the frame was only recorded.
                    if (answer == null) continue;
                    if (Stray.HasValue) _stream.WriteByte(Stray.Value);
                    // Cleared after one use, so only the first answer after setting Stray is
                    // preceded by it.
                    Stray = null;
                    _stream.Write(answer, 0, answer.Length);
                }
            }

            private byte[] Handle(byte[] header, byte[] data)
            {
                byte system = header[1], pda = header[2], code = header[5];
                // PDA 0 addresses every PDA.
                var pdas = pda == 0 ? Memory.Keys.ToArray() : new[] { pda };
                // Memory frames are recorded in arrival order for the Codes assertions.
                if (code >= 0x90 && code <= 0x93)
                    lock (_codes) _codes.Add(code);
                switch (code)
                {
                    case 0x80:
                        Configuration = data;
                        // Keeps the configuration bytes and acknowledges with an empty frame.
                        return Frame('M', system, 0, 0, code, new byte[0]);
                    case 0x00:
                        // A poll hands out at most one queued request; with none queued, the empty
                        // answer tells Migrant the receiver is idle.
                        lock (_requests)
                            if (_requests.Count > 0)
                            {
                                var request = _requests.Dequeue();
                                request[1] = system;
                                return request;
                            }
                        return Frame('M', system, 0, 0, code, new byte[0]);
                    case 0x90:
                    case 0x91:
                        // The first four data bytes are the start address, high byte first.
                        var start = data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3];
                        // Erase has an inclusive end address in bytes 4 to 7 and fills with 0xFF;
                        // a write's payload follows the address, so 4 address bytes and 10 data
                        // bytes give an end of start + 9.
                        var end = code == 0x90 ? data[4] << 24 | data[5] << 16 | data[6] << 8 | data[7] : start + data.Length - 5;
                        foreach (var p in pdas)
                            for (var a = start; a <= end; a++)
                                Memory[p][a] = code == 0x90 ? (byte)0xFF : data[a - start + 4];
                        // The acknowledgement lists the PDAs written.
                        return Frame('M', system, 0, 0, code, pdas);
                    case 0x92:
                        var address = data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3];
                        // Read: a 4-byte address and a 2-byte length, answered from that one PDA's
                        // memory.
                        return Frame('T', system, pda, 0, code, Memory[pda].Skip(address).Take(data[4] << 8 | data[5]).ToArray());
                    case 0x93:
                        // The update is only acknowledged.
                        return Frame('M', system, 0, 0, code, pdas);
                    default:
                        Replies.Add(header.Concat(data).ToArray());
                        return null;
                }
            }
        }

        /// <summary>
        /// Two ends of an in-memory serial line; a read times out with TimeoutException as a serial port does.
        /// </summary>
        private class Wire : Stream
        {
            private readonly BlockingCollection<byte> _in;
            private readonly BlockingCollection<byte> _out;

            private Wire(BlockingCollection<byte> input, BlockingCollection<byte> output)
            {
                _in = input;
                _out = output;
                ReadTimeout = Timeout.Infinite;
            }

            public static void Create(out Stream a, out Stream b)
            {
                // ab carries bytes from end a to end b and ba carries the other direction.
                BlockingCollection<byte> ab = new BlockingCollection<byte>(), ba = new BlockingCollection<byte>();
                a = new Wire(ba, ab);
                b = new Wire(ab, ba);
            }

            public override int ReadTimeout { get; set; }
            public override bool CanTimeout { get { return true; } }
            public override bool CanRead { get { return true; } }
            public override bool CanWrite { get { return true; } }
            public override bool CanSeek { get { return false; } }

            public override int Read(byte[] buffer, int offset, int count)
            {
                byte b;
                // Waits up to ReadTimeout for the first byte; Timeout.Infinite waits without
                // limit.
                if (!_in.TryTake(out b, ReadTimeout))
                {
                    // Returns 0, the end of the stream, only when the other side has finished and
                    // every byte has been read; otherwise the wait timed out.
                    if (_in.IsCompleted) return 0;
                    throw new TimeoutException();
                }
                var n = 0;
                // After the first byte, takes only bytes already waiting, up to count, without
                // blocking.
                do buffer[offset + n++] = b; while (n < count && _in.TryTake(out b));
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                // Writing after disposal fails the way a closed port does.
                if (_out.IsAddingCompleted) throw new IOException("closed");
                for (var i = 0; i < count; i++) _out.Add(buffer[offset + i]);
            }

            protected override void Dispose(bool disposing)
            {
                // Finishing both directions lets readers on either end drain what is left and then
                // see the end of the stream.
                _out.CompleteAdding();
                _in.CompleteAdding();
                base.Dispose(disposing);
            }

            public override void Flush() { }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
