using System;
using System.ComponentModel;

namespace Migrant.Engine
{
    // SKELETON (issue 10 replaces it)
    public class DownloadEvents
    {
        public DownloadEvents(ISynchronizeInvoke invoker)
        {
        }
    }

    // SKELETON (issue 10 replaces it)
    public class DownloadSwitch : IDownloadSwitch
    {
        public bool IsCancelled { get; set; }
    }
}
