/*
 * Frames and unframes byte messages on a serial port or on a supplied stream. Send builds the
 * 8-byte header plus data, and Receive hunts for a start byte and reads a whole frame. Exchange
 * sends, then reads and drops frames until a matching reply or the deadline. With the port
 * constructor, Open must be called first, because _stream is set there. Frame derives its fields
 * from fixed offsets.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace Migrant
{
    /// <summary>
    /// 串行端口访问:按帧和接收器收发。
    /// <remarks>
    /// 帧:[0]来源 [1]系统编号 [2]点菜机编号(0为接收器) [3]接收器编号 [4]标志(bit0等待,bit1错误)
    /// [5]命令代码 [6..7]数据长度(高位在前) [8..]数据。
    /// </remarks>
    /// </summary>
    public class SerialPortAccessor
    {
        /// <summary>
        /// 帧头的长度。
        /// </summary>
        public const int HeaderLength = 8;

        /// <summary>
        /// 等待标志。
        /// </summary>
        public const byte Waiting = 1;

        /// <summary>
        /// 错误标志。
        /// </summary>
        public const byte Error = 2;

        /// <summary>
        /// Null when built on a stream; Open and Close use this to choose their action.
        /// </summary>
        private readonly SerialPort _port;
        private readonly byte _receiver;
        private readonly byte _system;
        /// <summary>
        /// Set by the stream constructor or by Open; every read and write goes through it.
        /// </summary>
        private Stream _stream;

        /// <summary>
        /// 在串行端口上收发(9600 8N1,RTS握手)。
        /// </summary>
        /// <param name="portName">端口名,如COM1。</param>
        /// <param name="receiver">接收器编号。</param>
        /// <param name="system">系统编号。</param>
        public SerialPortAccessor(string portName, byte receiver, byte system)
            : this(receiver, system)
        {
            _port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One) { Handshake = Handshake.RequestToSend };
        }

        /// <summary>
        /// 在流上收发。
        /// </summary>
        /// <param name="stream">流。</param>
        /// <param name="receiver">接收器编号。</param>
        /// <param name="system">系统编号。</param>
        public SerialPortAccessor(Stream stream, byte receiver, byte system)
            : this(receiver, system)
        {
            _stream = stream;
        }

        private SerialPortAccessor(byte receiver, byte system)
        {
            _receiver = receiver;
            _system = system;
        }

        /// <summary>
        /// 读取头部错误事件:不能开始一帧的字节被跳过。
        /// </summary>
        public event System.Action<byte> OnReadHeaderErrorByte;

        /// <summary>
        /// 输入数据清理事件:不是应答的帧被丢弃。
        /// </summary>
        public event System.Action<int> OnClearInbuffer;

        /// <summary>
        /// 打开端口。
        /// </summary>
        public void Open()
        {
            if (_port == null)
                return;
            _port.Open();
            _stream = _port.BaseStream;
        }

        /// <summary>
        /// 关闭端口。
        /// </summary>
        public void Close()
        {
            // Closing the SerialPort also ends its BaseStream; a supplied stream is closed
            // directly, so it cannot be reused afterwards.
            if (_port != null)
                _port.Close();
            else
                _stream.Close();
        }

        /// <summary>
        /// 发送一帧,等待它的应答(同一命令代码,轮询时也可以是点菜机的请求)。
        /// </summary>
        /// <param name="pda">点菜机编号,0为接收器。</param>
        /// <param name="code">命令代码。</param>
        /// <param name="data">数据。</param>
        /// <returns>应答,在<see cref="Constants.Interval"/>内没有应答则为null。</returns>
        public Frame Exchange(byte pda, byte code, byte[] data)
        {
            // data must not be null, and its whole length is sent.
            Send(pda, 0, code, data, data.Length);
            // One deadline covers every frame read, so discarded frames use up the same
            // Constants.Interval rather than restarting it.
            var deadline = DateTime.Now.AddMilliseconds(Constants.Interval);
            while (true)
            {
                var timeout = (int)(deadline - DateTime.Now).TotalMilliseconds;
                // Once the deadline has passed, no read is tried and null is returned, even if
                // bytes are still waiting.
                var frame = timeout > 0 ? Receive(timeout) : null;
                if (frame == null)
                    return null;
                // A frame matches when its code equals the one sent. For a Poll, a frame whose
                // source is PDA is also accepted, whatever its code. Anything else is dropped and
                // reported by size; for example, a stray 10-byte frame raises OnClearInbuffer(10).
                if (frame.Code == code || code == CommandCodes.Poll && frame.Source == (byte)SourceIdentifier.PDA)
                    return frame;
                if (OnClearInbuffer != null)
                    OnClearInbuffer(frame.Bytes.Length);
            }
        }

        /// <summary>
        /// 发送一帧。
        /// </summary>
        public void Send(byte pda, byte flags, byte code, byte[] data, int length)
        {
            // Only the first length bytes of data are copied, so data may be a larger buffer.
            var bytes = new byte[HeaderLength + length];
            bytes[0] = (byte)SourceIdentifier.PC;
            bytes[1] = _system;
            bytes[2] = pda;
            bytes[3] = _receiver;
            bytes[4] = flags;
            bytes[5] = code;
            // The length goes high byte first: 300 gives bytes[6] = 0x01 and bytes[7] = 0x2C; only
            // the low 16 bits fit.
            bytes[6] = (byte)(length >> 8);
            bytes[7] = (byte)length;
            Array.Copy(data, 0, bytes, HeaderLength, length);
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
        }

        /// <summary>
        /// 读取一帧,跳过不能开始一帧的字节。
        /// </summary>
        /// <param name="timeout">每次读取的超时(毫秒)。</param>
        /// <returns>帧,超时则为null。</returns>
        public Frame Receive(int timeout)
        {
            // The timeout applies to each read call, not to the whole frame, so a slowly arriving
            // frame can take longer than timeout in total.
            if (_stream.CanTimeout)
                _stream.ReadTimeout = timeout;
            try
            {
                var header = new byte[HeaderLength];
                while (true)
                {
                    Read(header, 0, 1);
                    // Only a PDA or Moniter source byte starts a frame; any other byte, including
                    // a PC source, is skipped one at a time and reported.
                    if (header[0] == (byte)SourceIdentifier.PDA || header[0] == (byte)SourceIdentifier.Moniter)
                        break;
                    if (OnReadHeaderErrorByte != null)
                        OnReadHeaderErrorByte(header[0]);
                }
                Read(header, 1, HeaderLength - 1);
                // The payload size comes from bytes 6..7 read big-endian, so header bytes 0x00,
                // 0x05 give a 13-byte frame.
                var bytes = new byte[HeaderLength + (header[6] << 8 | header[7])];
                header.CopyTo(bytes, 0);
                Read(bytes, HeaderLength, bytes.Length - HeaderLength);
                return new Frame(bytes);
            }
            catch (TimeoutException)
            {
                // A timeout at any point, even mid-frame, gives null, and the bytes already read
                // are lost.
                return null;
            }
        }

        private void Read(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                var n = _stream.Read(buffer, offset, count);
                // A read returning zero means the stream ended; this becomes an
                // EndOfStreamException, which Receive does not catch.
                if (n <= 0)
                    throw new EndOfStreamException("端口已经关闭!");
                offset += n;
                count -= n;
            }
        }

        /// <summary>
        /// 一帧。
        /// </summary>
        public class Frame
        {
            public Frame(byte[] bytes)
            {
                Bytes = bytes;
            }

            /// <summary>
            /// 整帧(数据从第8个字节开始)。
            /// </summary>
            public byte[] Bytes { get; private set; }

            public byte Source { get { return Bytes[0]; } }
            public byte PDA { get { return Bytes[2]; } }
            public byte Code { get { return Bytes[5]; } }
            public bool HasError { get { return (Bytes[4] & Error) != 0; } }
            public int DataLength { get { return Bytes.Length - HeaderLength; } }

            /// <summary>
            /// 数据。
            /// </summary>
            public byte[] Data
            {
                get
                {
                    var data = new byte[DataLength];
                    Array.Copy(Bytes, HeaderLength, data, 0, data.Length);
                    return data;
                }
            }

            /// <summary>
            /// 接收器返回的信息:错误时为错误文本,否则为数据的十六进制表示。
            /// </summary>
            public ReturnInfomation ToInfomation()
            {
                // A PDA byte of 0 stands for the receiver, so Address is left null. Without an
                // error, data is shown as hyphenated hex such as 01-2C.
                return new ReturnInfomation
                           {
                               HasError = HasError,
                               Address = PDA == 0 ? null : new Code(PDA),
                               Message = HasError ? Constants.DefaultEncoding.GetString(Data) : BitConverter.ToString(Data)
                           };
            }
        }
    }
}
