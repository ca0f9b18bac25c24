/*
 * Looks up a command parser by its one-byte code, in a table filled once from the parsers given to
 * the constructor.
 */
using System.Collections.Generic;

namespace Migrant.Engine
{
    /// <summary>
    /// 命令表:按嘀哩代码找命令解析器。
    /// </summary>
    public class Commands : ICommand
    {
        private readonly Dictionary<byte, ICommandParser> _parsers = new Dictionary<byte, ICommandParser>();

        public Commands(IEnumerable<ICommandParser> parsers)
        {
            // Dictionary.Add throws on a repeated BitsCode, so the code of every parser must be
            // unique.
            foreach (var parser in parsers)
                _parsers.Add(parser.BitsCode, parser);
        }

        public bool Contains(byte code)
        {
            return _parsers.ContainsKey(code);
        }

        /// <summary>
        /// An unknown code gives null instead of throwing.
        /// </summary>
        public ICommandParser this[byte code]
        {
            get
            {
                ICommandParser parser;
                return _parsers.TryGetValue(code, out parser) ? parser : null;
            }
        }
    }
}
