using System.Collections.Generic;

namespace Migrant
{
    // SKELETON (issue 10 replaces it)
    public abstract class Accessor
    {
        public abstract byte Com { get; }
        public abstract string PortName { get; }
        public abstract IEnumerable<byte> Codes { get; }
    }
}
