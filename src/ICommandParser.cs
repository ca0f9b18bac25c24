using Migrant.BitsConverter;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 表示命令解析器的接口。
    /// </summary>
    public interface ICommandParser
    {
        /// <summary>
        /// 取得或者设置命令的嘀哩代码。
        /// </summary>
        byte BitsCode { get; set; }

        /// <summary>
        /// 取得或者设置命令的文本代码。
        /// </summary>
        string TextCode { get; set; }

        /// <summary>
        /// 取得或者设置命令的名称。
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 取得示例。
        /// </summary>
        void GetExample();


        /// <summary>
        /// 取得或者设置一个值,表示命令的等待和非等待状态。
        /// </summary>
        bool Waiting { get; set; }

        /// <summary>
        /// 取得返回值转换器。
        /// </summary>
        IObject2BitsConvert ReturnValueConverter { get; }

        /// <summary>
        /// 取得用于执行的参数。
        /// </summary>
        /// <param name="address">源地址。</param>
        /// <param name="dataLength">数据长度。</param>
        /// <param name="request">请求字节。</param>
        /// <returns>参数类型对象。</returns>
        object GetArguments(Code address, int dataLength, byte[] request);

        /// <summary>
        /// 调用命令任务。
        /// </summary>
        /// <param name="task">要调用的任务对象。</param>
        /// <param name="parameters">用于执行调用的参数。</param>
        /// <returns>命令响应的执行结果。</returns>       
        object Invoke(ICommandInvoke task, object parameters);
    }
}
