/*
 * Drives one receiver on a serial port from a background thread. Start opens the port and runs a
 * loop that sends a configure frame until the receiver answers, then polls it every interval and
 * executes each request that comes from a PDA, sending back either the result or the error text.
 * Access pauses that loop by holding the same lock on SerialPortAccessor, writes the download
 * items and ends with an update command, raising begin, processing, error and end events. The
 * indexer reads or writes one StaticData setting using that property's address and converter
 * attributes, and Stop signals the loop, joins the thread and closes the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Migrant.BitsConverter.Converters;
using Migrant.Engine;

namespace Migrant
{
    /// <summary>
    /// 一个接收器的访问:在自己的线程上配置和轮询接收器,执行点菜机的命令,下载数据。
    /// </summary>
    public class Accessor : IAccessing
    {
        /// <summary>
        /// Shared zero-length payload for the poll and update frames, which carry no data.
        /// </summary>
        private static readonly byte[] _Empty = new byte[0];

        /// <summary>
        /// Supplies the channel number, system number and power sent in the configure frame.
        /// </summary>
        private readonly AccessorMeta _meta;
        private readonly ICommand _commands;
        private readonly ISend _sender;
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Reply buffer that Execute reuses for the encoded result or error text. Execute only runs
        /// inside Run's lock on the port, so one reply is built at a time.
        /// </summary>
        private readonly byte[] _buffer = new byte[ushort.MaxValue];
        /// <summary>
        /// Set by Stop; Run uses it both as the wait between rounds and as the check after a
        /// failure.
        /// </summary>
        private readonly ManualResetEvent _stop = new ManualResetEvent(false);
        private Thread _thread;
        /// <summary>
        /// Null until the first configure outcome, true once the receiver answers, false after a
        /// lost link; false keeps OnRespondError and OnDeLinked from repeating while the link stays
        /// down.
        /// </summary>
        private bool? _linked;

        /// <summary>
        /// 在接收器的串行端口上访问。
        /// </summary>
        public Accessor(AccessorMeta meta, ICommand commands, ISend sender, Dispatcher dispatcher)
            : this(meta, commands, sender, dispatcher, new SerialPortAccessor(meta.PortName, meta.Com, meta.SystemNumber))
        {
        }

        /// <summary>
        /// 通过给定的串行端口访问。
        /// </summary>
        public Accessor(AccessorMeta meta, ICommand commands, ISend sender, Dispatcher dispatcher, SerialPortAccessor serialPortAccessor)
        {
            _meta = meta;
            _commands = commands;
            _sender = sender;
            _dispatcher = dispatcher;
            Com = meta.Com;
            PortName = meta.PortName;
            Codes = meta.Codes4PDA;
            SerialPortAccessor = serialPortAccessor;
            // The forwarding lambdas read this class's events at raise time, so handlers added
            // after construction still receive the port's notifications.
            SerialPortAccessor.OnReadHeaderErrorByte += content => { if (OnReadHeaderErrorByte != null) OnReadHeaderErrorByte(content); };
            SerialPortAccessor.OnClearInbuffer += count => { if (OnClearInbuffer != null) OnClearInbuffer(count); };
        }

        public byte Com { get; private set; }
        public string PortName { get; private set; }
        public IEnumerable<byte> Codes { get; private set; }
        public bool InAccessing { get; set; }
        public int PackageNumber { get; internal set; }
        public SerialPortAccessor SerialPortAccessor { get; private set; }

        /// <summary>
        /// 取得或者设置下载事件发生器。
        /// </summary>
        public IDownloadRaiser Raiser { get; set; }

        /// <summary>
        /// 取得或者设置下载切换开关。
        /// </summary>
        public IDownloadSwitch DownloadSwitch { get; set; }

        /// <summary>
        /// 读写点菜机的设置(<see cref="StaticData"/>中同名的属性):读取第一台点菜机,写入所有点菜机。
        /// </summary>
        public object this[string key]
        {
            // The request is a 4-byte start address followed by a 2-byte count; for addresses 16
            // to 25 the count is 25 - 16 + 1 = 10. Only the first entry of Codes is asked, and
            // First throws if Codes is empty.
            get
            {
                AddressAttribute address;
                var converter = GetConverter(key, out address);
                var request = new byte[6];
                IntegerConverter.To(address.StartAddress, 0, 4, request);
                IntegerConverter.To(address.EndAddress - address.StartAddress + 1, 4, 2, request);
                SerialPortAccessor.Frame answer;
                // Holding the port lock keeps the polling thread from sending an exchange in the
                // middle of this one.
                lock (SerialPortAccessor)
                    answer = Check(SerialPortAccessor.Exchange(Codes.First(), CommandCodes.Read, request));
                // The value is decoded from the answer's bytes starting just past the frame
                // header.
                return converter.ConvertBits2Object(SerialPortAccessor.HeaderLength, answer.Bytes);
            }
            set
            {
                AddressAttribute address;
                var converter = GetConverter(key, out address);
                // The request is the 4-byte start address followed by the value's bytes, so
                // addresses 16 to 25 give 4 + 10 = 14 bytes; it is sent with code 0.
                var request = new byte[4 + address.EndAddress - address.StartAddress + 1];
                IntegerConverter.To(address.StartAddress, 0, 4, request);
                converter.ConvertObject2Bits(value, 4, request);
                lock (SerialPortAccessor)
                    Check(SerialPortAccessor.Exchange(0, CommandCodes.Write, request));
            }
        }

        private static IItemConvert GetConverter(string key, out AddressAttribute address)
        {
            // The key must name a StaticData property that carries both an Address and an Item
            // attribute.
            var property = typeof(StaticData).GetProperty(key);
            address = Tools.GetAttribute<AddressAttribute>(property);
            return Tools.GetAttribute<ItemAttribute>(property).Converter;
        }

        /// <summary>
        /// 检查接收器的应答。
        /// </summary>
        /// <exception cref="DeviceRespondException">没有应答或者应答有错误。</exception>
        internal static SerialPortAccessor.Frame Check(SerialPortAccessor.Frame answer)
        {
            // A null frame means the receiver did not reply; both this and an error frame become
            // DeviceRespondException.
            if (answer == null)
                throw new DeviceRespondException("接收器没有应答!");
            if (answer.HasError)
                throw new DeviceRespondException(answer.ToInfomation().Message);
            return answer;
        }

        /// <summary>
        /// 下载:挂起轮询,写入每一项,最后更新点菜机。
        /// </summary>
        public void Access(IEnumerable<IDownloadItem> items)
        {
            // Returns without any event unless InAccessing has been set to true.
            if (!InAccessing)
                return;

            // The lock is held for the whole download, so Run cannot poll until the update is
            // done; OnSuspended and OnResumed mark that span.
            lock (SerialPortAccessor)
            {
                if (OnSuspended != null) OnSuspended();
                PackageNumber = 0;
                Raiser.RaiseBegin(Com, PortName, new ReturnInfomation());
                foreach (var item in items)
                {
                    item.Write(this, Raiser, this, DownloadSwitch);
                    // Cancellation is checked after each item; once cancelled, the update is
                    // skipped but RaiseEnd still fires, with an empty ReturnInfomation.
                    if (DownloadSwitch.IsCancelled)
                        break;
                }

                var information = new ReturnInfomation();
                if (!DownloadSwitch.IsCancelled)
                {
                    try
                    {
                        // A failed update is reported through RaiseError instead of being thrown,
                        // so RaiseEnd and OnResumed still run.
                        var answer = Check(SerialPortAccessor.Exchange(0, CommandCodes.Update, _Empty));
                        PackageNumber++;
                        Raiser.RaiseProcessing(Com, PortName, string.Empty, PackageNumber, answer.Data);
                        information = answer.ToInfomation();
                    }
                    catch (Exception ex)
                    {
                        Raiser.RaiseError(Com, PortName, ex);
                    }
                }
                Raiser.RaiseEnd(Com, PortName, information);
                if (OnResumed != null) OnResumed();
            }
        }

        /// <summary>
        /// 打开端口,启动配置和轮询接收器的线程。
        /// </summary>
        public void Start()
        {
            SerialPortAccessor.Open();
            if (OnPortStateChanged != null) OnPortStateChanged(true);
            // Resetting after a previous Stop keeps the new loop from exiting on its first wait.
            _stop.Reset();
            // As a background thread it does not keep the process alive; its name is the
            // "Com/PortName" text from ToString.
            _thread = new Thread(Run) { IsBackground = true, Name = ToString() };
            _thread.Start();
        }

        /// <summary>
        /// 结束线程,关闭端口。
        /// </summary>
        public void Stop()
        {
            // The signal comes before Join so the loop can end, and the port closes only after the
            // thread has finished, so no exchange is running when it closes.
            _stop.Set();
            if (_thread != null)
                _thread.Join();
            SerialPortAccessor.Close();
            if (OnPortStateChanged != null) OnPortStateChanged(false);
        }

        private void Run()
        {
            do
            {
                try
                {
                    lock (SerialPortAccessor)
                    {
                        if (_linked == true)
                            Poll();
                        else
                            Link();
                    }
                }
                catch (Exception ex)
                {
                    // A failure that arrives once Stop has been signalled ends the thread without
                    // raising any event.
                    if (_stop.WaitOne(0))
                        return;
                    // The error is reported while the link is up or not yet known; the link is
                    // then dropped so the next round reconfigures.
                    if (_linked != false && OnRespondError != null) OnRespondError(ex.Message);
                    DeLinked();
                }
            } while (!_stop.WaitOne(ConfigurableParameters.Interval));
        }

        /// <summary>
        /// 配置接收器(信道,系统编号,功率)。
        /// </summary>
        private void Link()
        {
            var answer = SerialPortAccessor.Exchange(0, CommandCodes.Configure,
                                                     new[] { _meta.ChannelNumber, _meta.SystemNumber, _meta.Power });
            // No answer leaves the receiver unlinked, and the next round tries Link again.
            if (answer == null)
            {
                DeLinked();
                return;
            }
            _linked = true;
            if (OnLink != null) OnLink(answer.ToInfomation());
        }

        private void DeLinked()
        {
            if (_linked == false)
                return;
            _linked = false;
            if (OnDeLinked != null) OnDeLinked();
        }

        /// <summary>
        /// 轮询接收器:空闲,或者执行点菜机的请求。
        /// </summary>
        private void Poll()
        {
            var answer = SerialPortAccessor.Exchange(0, CommandCodes.Poll, _Empty);
            if (answer == null)
            {
                DeLinked();
                return;
            }
            // An answer whose source is not a PDA carries no request and is only reported through
            // OnIdle.
            if (answer.Source != (byte)SourceIdentifier.PDA)
            {
                if (OnIdle != null) OnIdle(answer.ToInfomation());
                return;
            }
            if (OnPop != null) OnPop(answer.ToInfomation());
            Execute(answer);
        }

        /// <summary>
        /// 执行点菜机的请求并应答点菜机:结果,等待标志,或者错误文本和错误标志。
        /// </summary>
        private void Execute(SerialPortAccessor.Frame request)
        {
            var begin = DateTime.Now;
            var result = new CommandResult { Address = new Code(request.PDA), Code = request.Code };
            byte flags;
            int length;
            try
            {
                // An unknown command code becomes a RespondErrorException, and the catch below
                // turns it into an error reply.
                var parser = _commands[request.Code];
                if (parser == null)
                    throw new RespondErrorException(string.Format("不支持的命令{0}!", request.Code));

                var invoke = new CommandInvoke(_sender, _dispatcher, Com,
                                               new CommandHeader { 命令 = parser.TextCode, 点菜机机号 = new Code(request.PDA) });
                result.Parameters = parser.GetArguments(result.Address, request.DataLength, request.Bytes);
                result.Result = parser.Invoke(invoke, result.Parameters);
                result.Waiting = parser.Waiting;
                // The length is the number of bytes the converter wrote into _buffer, starting at
                // index 0.
                length = parser.ReturnValueConverter.ConvertObject2Bits(result.Result, 0, _buffer);
                flags = result.Waiting ? SerialPortAccessor.Waiting : (byte)0;
            }
            catch (Exception ex)
            {
                result.HasError = true;
                result.Result = ex.Message;
                if (OnRespondError != null) OnRespondError(ex.Message);
                length = Constants.DefaultEncoding.GetBytes(ex.Message, 0, ex.Message.Length, _buffer, 0);
                flags = SerialPortAccessor.Error;
            }
            // A reply is always sent to the requesting PDA with the same command code, on success
            // and on error alike.
            SerialPortAccessor.Send(request.PDA, flags, request.Code, _buffer, length);
            if (OnExecuted != null) OnExecuted(result, DateTime.Now - begin);
        }

        public override string ToString()
        {
            // For example, Com 3 with port "COM4" gives "3/COM4".
            return string.Format("{0}/{1}", Com, PortName);
        }

        public event System.Action<bool> OnPortStateChanged;
        public event System.Action<int> OnClearInbuffer;
        public event System.Action<int> OnClearOutbuffer;
        public event Action OnDeLinked;
        public event System.Action<ReturnInfomation> OnLink;
        public event Action OnResumed;
        public event Action OnSuspended;
        public event System.Action<ReturnInfomation> OnPop;
        public event System.Action<ReturnInfomation> OnIdle;
        public event Action<CommandResult, TimeSpan> OnExecuted;
        public event System.Action<string> OnRespondError;
        public event System.Action<byte> OnReadHeaderErrorByte;
    }
}
