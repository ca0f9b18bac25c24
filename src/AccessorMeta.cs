/*
 * Holds one accessor's settings: com byte, port name, channel, system number and power. Codes4PDA
 * always starts as an empty list and cannot be replaced from outside.
 */
using System.Collections.Generic;

namespace Migrant
{
    public class AccessorMeta
    {
        public AccessorMeta()
        {
            Codes4PDA = new List<byte>();
        }

        public byte Com { get; set; }
        public string PortName { get; set; }
        public byte ChannelNumber { get; set; }
        public byte SystemNumber { get; set; }
        public byte Power { get; set; }
        public List<byte> Codes4PDA { get; private set; }
    }
}
