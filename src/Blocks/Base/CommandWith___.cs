/*
 * Runs a command at most once per device and 流水号 within a short window, returning the stored
 * result for repeats. Invoke takes the device key from the task header and the 流水号 from the
 * parameters. Under a lock, it either returns a fresh cached result or executes the command,
 * parses the reply through End and stores it. Each device keeps only one entry, so a new 流水号
 * replaces the previous one.
 */
using System.Collections.Generic;
using System.IO;

namespace Migrant.Blocks.Base {
    public abstract class CommandWith流水号<ParametersBitsT, ParametersTextT, ReturnValueBitsT> : Command<ParametersBitsT, ParametersTextT, ReturnValueBitsT>
        where ParametersTextT : class,new()
        where ReturnValueBitsT : class {
        /// <summary>
        /// Per-instance cache shared by every call to this command object; all access goes through
        /// the lock in Invoke.
        /// </summary>
        private readonly Cache _cache = new Cache();

        private class Cache {
            private class Item {
                /// <summary>
                /// Entries older than 13 seconds are treated as missing.
                /// </summary>
                private static readonly System.TimeSpan _interval = new System.TimeSpan(0, 0, 13);

                private Code _code;
                private System.DateTime _time;

                public ReturnValueBitsT Content { get; private set; }

                public void Set(Code 流水号, ReturnValueBitsT content) {
                    Content = content;
                    _code = 流水号;
                    _time = System.DateTime.Now;
                }

                public bool Check(Code 流水号) {
                    // The 流水号 values are compared by Text, not by reference, and the entry must
                    // also be younger than _interval.
                    return 流水号.Text == this._code.Text && (System.DateTime.Now - _time) < _interval;
                }
            }

            private readonly Dictionary<Code, Item> _mapping = new Dictionary<Code, Item>();

            /// <summary>
            /// Returns null both when the device has no entry and when its entry is stale or holds
            /// another 流水号. A stored null result therefore looks the same as a miss.
            /// </summary>
            public ReturnValueBitsT Get(Code identifier, Code 流水号) {
                if (_mapping.ContainsKey(identifier)) {
                    Item item = _mapping[identifier];
                    if (item.Check(流水号))
                        return item.Content;
                }

                return null;
            }

            /// <summary>
            /// Creates the device's entry on first use and then overwrites it, so each device holds
            /// one 流水号 and result at a time.
            /// </summary>
            public void Set(Code identifier, Code 流水号, ReturnValueBitsT item) {
                if (!_mapping.ContainsKey(identifier))
                    _mapping.Add(identifier, new Item());

                _mapping[identifier].Set(流水号, item);
            }
        }

        protected override ReturnValueBitsT Invoke(ICommandInvoke task, ParametersBitsT parameters) {
            Code identifier = task.Header.点菜机机号;
            Code 流水号 = Get流水号(parameters);

            // The lock spans the cache check, the execution and the store. This keeps two
            // concurrent repeats from both executing, but it also makes calls on this instance run
            // one at a time.
            lock (_cache) {
                ReturnValueBitsT item = _cache.Get(identifier, 流水号);
                if (item != null)
                    return item;

                // The result is stored only after End returns. If Execute or End throws, nothing
                // is cached and the exception propagates.
                using (TextReader reader = Execute(task, parameters)) {
                    ReturnValueBitsT result = End(reader);
                    _cache.Set(identifier, 流水号, result);
                    return result;
                }
            }
        }

        /// <summary>
        /// Supplies the 流水号 that, together with the device's 点菜机机号, decides whether a stored result
        /// can be reused.
        /// </summary>
        protected abstract Code Get流水号(ParametersBitsT parameters);
    }
}
