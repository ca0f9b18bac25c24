/*
 * Sends a 12-byte UDP packet to a fixed target. UdpHandler.Header goes at offset 0, and the code's
 * four BitConverter bytes, in the machine's byte order, go at offset 8.
 */
using System;
using System.Net;

namespace Migrant.Engine
{
    /// <summary>
    /// 唤醒后台:12字节的UDP包,"Migrant_"后接编号。
    /// </summary>
    public class Sender : ISend
    {
        private readonly UdpHandler _handler;
        private readonly IPEndPoint _target;

        public Sender(UdpHandler handler, IPEndPoint target)
        {
            _handler = handler;
            _target = target;
        }

        public void Send(int code)
        {
            var bytes = new byte[12];
            UdpHandler.Header.CopyTo(bytes, 0);
            // The int takes bytes 8-11, so the header must fit in the first 8 bytes.
            BitConverter.GetBytes(code).CopyTo(bytes, 8);
            _handler.Send(_target, bytes);
        }

        public void Send()
        {
            Send(0);
        }
    }
}
