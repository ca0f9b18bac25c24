/*
 * Base for serial-number commands whose result is the whole reply text, returned unchanged from
 * GetAll.
 */
using System.IO;

namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 命令：返回信息的命令
    /// </summary>
    public abstract class CommandWith流水号ReHint<ParametersBitsT, ParametersTextT> : CommandWith流水号<ParametersBitsT, ParametersTextT, string>
        where ParametersTextT : class,new()
    {
        protected override string GetResult(TextReader reader)
        {
            return GetAll(reader);
        }
    }
}
