using System;
using System.Collections.Generic;
using Migrant.Engine;

namespace Migrant
{
    // SKELETON (issue 10 replaces it)
    public class Accessor : IAccessing
    {
        public Accessor(AccessorMeta meta, ICommand commands, ISend sender, Dispatcher dispatcher)
        {
            Com = meta.Com;
            PortName = meta.PortName;
            Codes = meta.Codes4PDA;
        }

        public byte Com { get; private set; }
        public string PortName { get; private set; }
        public IEnumerable<byte> Codes { get; private set; }
        public bool InAccessing { get; set; }
        public int PackageNumber { get; private set; }
        public SerialPortAccessor SerialPortAccessor { get; private set; }
        public object this[string key] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public void Access(IEnumerable<IDownloadItem> items) { throw new NotImplementedException(); }
        public void Start() { throw new NotImplementedException(); }
        public void Stop() { throw new NotImplementedException(); }

        public event System.Action<bool> OnPortStateChanged;
        public event System.Action<int> OnClearInbuffer;
        public event System.Action<int> OnClearOutbuffer;
        public event Action OnDeLinked;
        public event System.Action<ReturnInfomation> OnLink;
        public event Action OnResumed;
        public event Action OnSuspended;
        public event System.Action<ReturnInfomation> OnPop;
        public event System.Action<ReturnInfomation> OnIdle;
        public event Action<CommandResult, TimeSpan> OnExcuted;
        public event System.Action<string> OnRespondError;
        public event System.Action<byte> OnReadHeaderErrorByte;
    }
}
