using System.IO;

namespace Migrant
{
    /// <summary> 
    /// 表示命令的任务。
    /// </summary>
    public interface ICommandInvoke
    {
        /// <summary>
        /// 取得协议头对象。
        /// </summary>
        CommandHeader Header { get; }

        /// <summary>
        /// 执行任务。
        /// </summary>
        /// <param name="parser">命令示例提供者对象。</param>
        /// <param name="builder">输出内容。</param>
        /// <returns>执行结果。</returns>     
        TextReader Execute(ICommandExample parser, TextWriter builder);
        /// <summary>
        /// 检查协议头。
        /// </summary>
        /// <param name="target">协议头对象。</param>
        void CheckHeader(CommandHeader target);
    }
}
