/*
 * Filters datagrams from UdpHandler down to 12-byte control messages that come from one expected
 * endpoint and begin with UdpHandler.Header. It passes the number that follows to the attached
 * IListen, where 255 closes the listener instead.
 */
using System;
using System.Net;

namespace Migrant
{
    public class UdpListener : IEventSource, IUdpListen
    {
        private readonly IPEndPoint _target;

        public UdpListener(IPEndPoint target)
        {
            _target = target;
        }

        #region IUdpListen Members

        public void Receive(IPEndPoint location, byte[] bytes)
        {
            if (!Equals(location, _target))
                return;

            if (Listener == null)
                return;

            const int introLength = 12;
            if (bytes.Length != introLength)
                return;

            for (int i = 0; i < UdpHandler.Header.Length; i++)
            {
                if (UdpHandler.Header[i] != bytes[i])
                    return;
            }

            // Reads the 4 bytes at offset 8 in machine byte order; offset 8 is directly after the
            // header when Header is 8 bytes long.
            int queueNumber = BitConverter.ToInt32(bytes, 8);

            if (queueNumber == 255)
                Listener.Close();
            else
                Listener.Receive(queueNumber);
        }

        public IListen Listener { get; set; }

        #endregion
    }
}
