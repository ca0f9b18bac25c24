/*
 * Base for downloads where several fixed-length text rows merge into one binary item. Parse reads
 * every row from Content into _source and groups the rows by the subclass's GetKey. It then calls
 * Convert once per group and stores the resulting array in _target. Subclasses supply only the key
 * and the conversion.
 */
using System.Collections.Generic;
using System.IO;

namespace Migrant
{
    public abstract class DownloadItemMany2One<BitsT, TextT, KeyT> : DownloadItem<BitsT, TextT> where TextT : class, new()
    {
        /// <summary>
        /// Caps the number of converted items, meaning groups rather than input rows.
        /// </summary>
        readonly int _upLimits;

        protected abstract BitsT Convert(KeyT key, List<TextT> source);
        protected abstract KeyT GetKey(TextT text);

        protected DownloadItemMany2One(int upLimits)
        {
            _upLimits = upLimits;
        }

        public override object Parse()
        {
            using (StringReader reader = new StringReader(Content))
            {
                _source = Parser<TextT>.FixedLength.ReadAll(reader);
            }
            // KeyT's Equals and GetHashCode decide which rows share a group, and rows keep their
            // input order within it. Every row is keyed before any Convert runs, so a GetKey
            // failure stops parsing early.
            Dictionary<KeyT, List<TextT>> groups = new Dictionary<KeyT, List<TextT>>();
            foreach (TextT text in _source)
            {
                KeyT key = GetKey(text);
                if (!groups.ContainsKey(key))
                    groups[key] = new List<TextT>();
                groups[key].Add(text);
            }
            List<BitsT> list = new List<BitsT>();
            foreach (KeyValuePair<KeyT, List<TextT>> pair in groups)
                list.Add(Convert(pair.Key, pair.Value));
            // This check runs only after Convert has handled every group, so any state a Convert
            // override records already exists when it throws.
            if (list.Count > _upLimits)
                throw new ParseTextException(string.Format("{0}的项不应超过{1}", Name, _upLimits));
            _target = list.ToArray();
            return _target;
        }
    }
}
