/*
 * Base for commands whose text response starts with a success flag and a waiting flag. Invoke runs
 * the shared Execute, hands the reader to End, and disposes it afterwards. End records the waiting
 * flag, throws with the rest of the text on failure, and otherwise lets the subclass's GetResult
 * parse the remaining payload.
 */
using System.IO;

namespace Migrant.Blocks.Base
{
    public abstract class Command<ParametersBitsT, ParametersTextT, ReturnValueBitsT>
        : CommandParser<ParametersBitsT, ParametersTextT, ReturnValueBitsT>
        where ParametersTextT : class, new()
        where ReturnValueBitsT : class
    {
        protected override ReturnValueBitsT Invoke(ICommandInvoke task, ParametersBitsT parameters)
        {
            using (var reader = Execute(task, parameters))
            {
                return End(reader);
            }
        }

        protected ReturnValueBitsT End(TextReader reader)
        {
            var successful = GetOneBoolean(reader);
            // Waiting is read before the success check, so it is updated even when the command
            // failed.
            Waiting = GetOneBoolean(reader);
            if (!successful)
                throw new RespondErrorFromClientException(GetAll(reader));
            return GetResult(reader);
        }

        /// <summary>
        /// 对命令正确执行的结果进行处理
        /// </summary>
        /// <param name="reader">正确执行的结果</param>
        /// <returns></returns>
        protected abstract ReturnValueBitsT GetResult(TextReader reader);
    }
}
