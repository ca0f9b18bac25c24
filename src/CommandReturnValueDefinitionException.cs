/*
 * Exception for a malformed command return value definition. Its message names the member involved
 * and the reason, and only code in this assembly can create it.
 */
using System.Reflection;

namespace Migrant
{
    /// <summary>
    /// 命令返回值定义异常
    /// </summary>
    public class CommandReturnValueDefinitionException : MetaDefinitionException
    {
        internal CommandReturnValueDefinitionException(MemberInfo member, string message)
            : base(string.Format("解析命令返回值时发生错误! {0} : {1}", member, message))
        { }
    }
}
