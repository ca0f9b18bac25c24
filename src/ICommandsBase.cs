namespace Migrant
{
    /// <summary>
    /// 表示命令集合基础类的接口。
    /// </summary>
    public interface ICommandsBase
    {
        /// <summary>
        /// 取得辨别符号。
        /// </summary> 
        Code Identifier { get; set; }
    }
}
