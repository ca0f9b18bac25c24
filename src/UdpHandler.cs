/*
 * Owns a UdpClient bound to a port and runs a continuous asynchronous receive loop that hands each
 * datagram and its sender to an IUdpListen; Send queues asynchronous sends to any endpoint. Start
 * begins the loop, each completed receive starts the next one, and Dispose closes the client,
 * which ends the loop. Receive completion, Start, Send and Dispose all take _theLock, so closing
 * cannot happen in the middle of a receive hand-off.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using log4net;

namespace Migrant
{
    public class UdpHandler : IDisposable
    {
        /// <summary>
        /// 32 * 1024 * 1024 = 33,554,432 bytes for each socket buffer.
        /// </summary>
        private const int ReceiveBufferSize = 32*1024*1024, SendBufferSize = 32*1024*1024;
        private static readonly object _State = new object();

        private readonly ILog _log = LogManager.GetLogger(typeof (UdpHandler));
        private readonly AsyncCallback _endReceive, _endSend;
        private readonly UdpClient _client;
        private readonly IUdpListen _listener;
        private readonly object _theLock = new object();

        /// <summary>
        /// Prefix that UdpListener expects at the start of every control datagram.
        /// </summary>
        public static readonly byte[] Header = Constants.DefaultEncoding.GetBytes("Migrant_");

        public int LocalPort
        {
            get
            {
                return ((IPEndPoint) _client.Client.LocalEndPoint).Port;
            }
        }

        public UdpHandler(int port, IUdpListen listener)
        {
            _endReceive = EndReceive;
            _endSend = EndSend;

            _client = new UdpClient(port);

            Socket socket = _client.Client;
            socket.ReceiveBufferSize = ReceiveBufferSize;
            socket.SendBufferSize = SendBufferSize;
            _listener = listener;
            // Port is read once here; a port of 0 binds to a port chosen by the system, and this
            // reads back the actual port.
            Port = ((IPEndPoint) (socket.LocalEndPoint)).Port;
        }

        private void EndReceive(IAsyncResult ar)
        {
            lock (_theLock)
            {
                try
                {
                    IPEndPoint endPoint = null;
                    byte[] bytes = _client.EndReceive(ar, ref endPoint);
                    // The listener runs while _theLock is held; Monitor locks are reentrant, so a
                    // listener that calls Send on this thread does not block.
                    _listener.Receive(endPoint, bytes);
                    _client.BeginReceive(_endReceive, _State);
                }
                catch (Exception ex)
                {
                    _log.InfoFormat("Listen udp error : {0}", ex.Message);
                    // An ObjectDisposedException, as raised once Dispose has closed the client,
                    // ends the loop; any other error is logged and receiving starts again.
                    if (!(ex is ObjectDisposedException))
                        _client.BeginReceive(_endReceive, _State);
                }
            }
        }

        public void Start()
        {
            lock (_theLock)
            {
                _client.BeginReceive(_endReceive, _State);
                _log.InfoFormat("Listen udp on {0}", _client.Client.LocalEndPoint);
            }
        }

        protected int Port { get; private set; }

        /// <summary>
        /// Send failures are only logged; the caller of Send is not told about them.
        /// </summary>
        private void EndSend(IAsyncResult result)
        {
            try
            {
                _client.EndSend(result);
            }
            catch (Exception ex)
            {
                _log.InfoFormat("Send udp error : {0}", ex.Message);
            }
        }

        public void Send(IPEndPoint endPoint, byte[] data)
        {
            lock (_theLock)
            {
                _client.BeginSend(data, data.Length, endPoint, _endSend, _State);
            }
        }

        public override string ToString()
        {
            return string.Format("Listening @ {0} !", Port);
        }

        public void Dispose()
        {
            lock (_theLock)
            {
                _client.Close();
            }
        }
    }
}
