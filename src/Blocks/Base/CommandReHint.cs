/*
 * Base for single-record commands whose reply is not parsed: GetResult returns all remaining reply
 * text.
 */
using System.IO;

namespace Migrant.Blocks.Base {
    public abstract class CommandReHint<ParametersBitsT, ParametersTextT> : Command<ParametersBitsT, ParametersTextT, string>
        where ParametersTextT : class, new() {
        protected override string GetResult(TextReader reader) {
            return GetAll(reader);
        }
    }
}
