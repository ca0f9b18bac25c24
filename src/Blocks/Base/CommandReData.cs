/*
 * Lets a command read exactly one ReturnValueTextT record from the reply text and return it as a
 * ReturnValueBitsT. GetResult does the parsing, and the subclass's Convert does the mapping.
 */
using System;
using System.IO;

namespace Migrant.Blocks.Base {
    public abstract class CommandReData<ParametersBitsT, ParametersTextT, ReturnValueTextT, ReturnValueBitsT> : Command<ParametersBitsT, ParametersTextT, ReturnValueBitsT>
        where ParametersTextT : class, new()
        where ReturnValueTextT : class, new()
        where ReturnValueBitsT : class {
        /// <summary>
        /// This is the only step a subclass must supply: turn the parsed text record into the
        /// result that GetResult hands back.
        /// </summary>
        protected abstract ReturnValueBitsT Convert(ReturnValueTextT parameters);
        protected override ReturnValueBitsT GetResult(TextReader reader) {
            return this.Convert(Parser<ReturnValueTextT>.Free.ReadOne(reader));
        }
    }
}
