/*
 * A download task turns a block's items into data and writes the selected ones through every
 * accessor, reporting progress through the raiser. Execute runs through the base Task with
 * PostRequest and ProcessResult; Process runs the same work directly under TheLock and then posts
 * End. ReadData keeps a fixed order: clear, get content, parse, parse again, prepare selected
 * items, count packages, then access.
 */
using System.Collections.Generic;
using Migrant.Blocks;

namespace Migrant
{
    public class Download : Task
    {
        /// <summary>
        /// The number of data bytes counted per package in GetPackageCount.
        /// </summary>
        internal const int ContentLength = 778;

        private readonly IDownloadRaiser _raiser;
        private readonly IDownloadSwitch _downloadSwitch;

        public IEnumerable<IDownloadItem> Items { get; private set; }
        public IEnumerable<IAccessing> Accessors { get; private set; }

        public Download(ISend sender, IEnumerable<IAccessing> accessors, Block block, IDownloadRaiser raiser, IDownloadSwitch downloadSwitch)
            : base(sender, "下载")
        {
            Accessors = accessors;
            Items = block.DownloadItems;
            _raiser = raiser;
            _downloadSwitch = downloadSwitch;
        }

        public void Execute()
        {
            Execute(Nothing.Instance, PostRequest, ProcessResult);
        }


        public void Cancel()
        {
            // ReadData sets this flag back to false when it starts, so only a cancel issued after
            // that point stays visible through the switch.
            _downloadSwitch.IsCancelled = true;
        }

        private void PostRequest(Nothing parameter)
        {
            PostMessage(MessageCode.BeginProcessBitsAndWriteResult);
            _raiser.RaiseBegin();
        }

        protected Nothing ProcessResult()
        {
            ReadData();
            return Nothing.Instance;
        }

        public void Process()
        {
            _raiser.RaiseBegin();

            lock (TheLock)
                ReadData();

            PostMessage(MessageCode.End);
        }

        private void ReadData()
        {
            _downloadSwitch.IsCancelled = false;
            _raiser.RaiseGotText();
            foreach (var item in Items)
                item.Clear();

            foreach (var item in Items)
                item.GetContent();

            Dictionary<string, object> dataset = new Dictionary<string, object>();
            // Every item is parsed before any second pass, so ParseAgain can see every item's
            // result by name; a duplicate Name makes Add throw.
            foreach (var item in Items)
                dataset.Add(item.Name, item.Parse());

            foreach (var item in Items)
            {
                var twice = item as IDownloadItemTwice;
                if (twice != null)
                    twice.ParseAgain(dataset);
            }

            var selecteds = new List<IDownloadItem>();
            foreach (IDownloadItem item in Items)
                if (item.Selected)
                {
                    item.Ready4Write(_raiser);
                    selecteds.Add(item);
                }

            _raiser.RaiseGotBits();

            var count = GetPackageCount(selecteds);
            _raiser.RaiseSetPackageNumber(count);

            foreach (var accessor in Accessors)
                accessor.Access(selecteds);

            _raiser.RaiseEnd();
        }

        /// <summary>
        /// 包的个数
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static int GetPackageCount(IEnumerable<IDownloadItem> items)
        {
            // The count starts at one package on top of the data. For lengths 778 and 1000: 1 + 1
            // + (1 + 1 for the 222-byte remainder) = 4. An empty list gives 1.
            int count = 1;
            foreach (var item in items)
            {
                var div = item.DataLength / ContentLength;
                var rem = item.DataLength % ContentLength;
                count += div;
                if (rem > 0)
                    count++;
            }

            return count;
        }
    }
}
