/*
 * Paged queries that fetch a full result list from the device once and then serve slices of it.
 * Invoke turns the request's base value into a 0-based position through Check. When that position
 * is 0, it clears the device's cached list and refills it by executing the command and converting
 * each parsed row. Any other position reads only from the list already cached for that 点菜机机号.
 * QueryReData adds the reply header check and fixed-size slicing.
 */
using System.Collections.Generic;
using System.IO;

namespace Migrant.Blocks.Base {
    public abstract class Query<ParametersBitsT, ParametersTextT, ReturnValueBitsT, ReturnValueTextItemT, CacheT> : CommandParser<ParametersBitsT, ParametersTextT, ReturnValueBitsT>
        where ParametersTextT : class, new() {
        /// <summary>
        /// Holds one result list per 点菜机机号, shared by every call on this query instance.
        /// </summary>
        public class Cache {
            private readonly Dictionary<Code, List<CacheT>> _mapping = new Dictionary<Code, List<CacheT>>();

            public List<CacheT> Get(Code identifier) {
                return _mapping.GetOrCreateValue(identifier);
            }
        }

        private readonly Cache _cache = new Cache();

        protected abstract int GetBase(ParametersBitsT parameters);

        /// <summary>
        /// Maps the caller's base value to a 0-based position and may reject it; Invoke refetches
        /// only when the returned value is 0.
        /// </summary>
        protected abstract int Check(int baseNumber);

        protected abstract IEnumerable<ReturnValueTextItemT> GetResult(TextReader reader);

        protected abstract CacheT Convert(ReturnValueTextItemT item);

        protected abstract ReturnValueBitsT ReturnResult(List<CacheT> pages, ParametersBitsT parameters,
            int baseNumber);

        protected override ReturnValueBitsT Invoke(ICommandInvoke task, ParametersBitsT parameters) {
            int baseNumber = Check(GetBase(parameters));

            lock (_cache) {
                List<CacheT> pages = _cache.Get(task.Header.点菜机机号);
                // Only a request for the first position refreshes the list. Later positions read
                // whatever the last refresh stored for this device.
                if (baseNumber == 0) {
                    pages.Clear();
                    using (TextReader reader = Execute(task, parameters))
                        foreach (ReturnValueTextItemT item in GetResult(reader))
                            pages.Add(Convert(item));
                }

                // Runs inside the lock, so the slice is taken from a list that no concurrent
                // refresh is changing.
                return ReturnResult(pages, parameters, baseNumber);
            }
        }
    }

    public abstract class QueryReData<ParametersBitsT, ParametersTextT, ReturnValueTextItemT, ReturnValueBitsT, ReturnValueItemBitsT> : Query<ParametersBitsT, ParametersTextT, ReturnValueBitsT, ReturnValueTextItemT, ReturnValueItemBitsT>
        where ParametersTextT : class, new()
        where ReturnValueTextItemT : class, new() {
        /// <summary>
        /// Largest number of rows in one returned slice.
        /// </summary>
        private readonly int _pageCount;

        protected QueryReData(int pageCount) {
            this._pageCount = pageCount;
        }

        /// <summary>
        /// The reply starts with two booleans: success, then the value assigned to Waiting. The row
        /// records follow them.
        /// </summary>
        protected override IEnumerable<ReturnValueTextItemT> GetResult(TextReader reader) {
            bool succeed = GetOneBoolean(reader);
            Waiting = GetOneBoolean(reader);

            // On failure, the rest of the reply is read as text and becomes the exception message,
            // so no rows are parsed.
            if (!succeed)
                throw new RespondErrorFromClientException(GetAll(reader));

            return Parser<ReturnValueTextItemT>.Free.ReadAll(reader);
        }

        protected abstract ReturnValueBitsT Convert(ParametersBitsT parameters, int count,
            ReturnValueItemBitsT[] items);

        protected override ReturnValueBitsT ReturnResult(List<ReturnValueItemBitsT> items, ParametersBitsT parameters,
            int baseNumber) {
            // A position past the end is clamped to the list length, which yields an empty slice.
            baseNumber = System.Math.Min(baseNumber, items.Count);
            // Takes pageCount rows, or fewer at the end. Example: pageCount 45, 100 cached rows
            // and 查询基数 91 give position 90; since 90+45 > 100, realCount is 10 and rows 90 to 99
            // are returned.
            int realCount = baseNumber + _pageCount > items.Count ? items.Count - baseNumber : _pageCount;
            var returnItems = new ReturnValueItemBitsT[realCount];
            items.CopyTo(baseNumber, returnItems, 0, realCount);

            // Convert receives the total cached count, not the slice length.
            return Convert(parameters, items.Count, returnItems);
        }

        /// <summary>
        /// Accepts 1 to 1000 inclusive and returns the value minus one. For example, 1 becomes 0,
        /// which triggers a refetch in Invoke, and 1001 throws RespondErrorException.
        /// </summary>
        protected override int Check(int baseNumber) {
            if (baseNumber < 1 || baseNumber > 1000)
                throw new RespondErrorException($"查询基数必须在[1,1000]之间,不能为{baseNumber}!");

            return baseNumber - 1;
        }
    }
}
