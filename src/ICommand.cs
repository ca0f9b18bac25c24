namespace Migrant
{
    /// <summary>
    /// 表示命令集合的接口。
    /// </summary> 
    public interface ICommand
    {
        /// <summary>
        /// 确定命令是否包含，通过嘀哩代码。
        /// </summary>
        /// <param name="code">嘀哩代码。</param>
        /// <returns>true如果存在，否则为false。</returns>
        bool Contains(byte code);
        /// <summary>
        /// 按代码确定命令。
        /// </summary>
        /// <param name="code">代码。</param>
        /// <returns>存在则返回命令解析器,否则为null。</returns>
        ICommandParser this[byte code] { get; }
    }
}
