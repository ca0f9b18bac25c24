using System;
using System.Net.Sockets;
using System.IO.Ports;
using Migrant.BitsConverter;
using System.Collections.Generic;
using Migrant.BitsConverter.Converters;
namespace Migrant
{
    /// <summary>
    /// 表示访问生成设备的接口。
    /// </summary>
    public interface IAccessing : IDataHandling, IDataSwitch
    {
        /// <summary>
        /// 取得COM编号。
        /// </summary>
        byte Com { get; }
        /// <summary>
        /// 取得端口号。
        /// </summary>
        string PortName { get; }
        /// <summary>
        /// 取得初始化代码序列。
        /// </summary>
        IEnumerable<byte> Codes { get; }
        /// <summary>
        /// 取得或者设置一个值,表示是否在访问状态。
        /// <remarks>从开始状态到结束状态。</remarks>
        /// </summary>
        bool InAccessing { get; set; }
        /// <summary>
        /// 处理下载项目序列。
        /// </summary>
        /// <param name="items">下载项目序列。</param>
        void Access(IEnumerable<IDownloadItem> items);
        /// <summary>
        /// 端口开始。
        /// </summary>
        void Start();
        /// <summary>
        /// 端口停止。
        /// </summary>
        void Stop();

        /// <summary>
        /// 端口改变事件。
        /// </summary>
        event Action<bool> OnPortStateChanged;

        #region 数据收发事件

        /// <summary>
        /// 输入数据清理事件。
        /// </summary>
        event Action<int> OnClearInbuffer;
        /// <summary>
        /// 输出数据清理事件。
        /// </summary>
        event Action<int> OnClearOutbuffer;
        /// <summary>
        /// 解除链接时执行的事件。
        /// </summary>
        event Action OnDeLinked;
        /// <summary>
        /// 链接时执行的事件。
        /// </summary>
        event Action<ReturnInfomation> OnLink;
        /// <summary>
        /// 恢复服务。
        /// </summary>
        event Action OnResumed;
        /// <summary>
        /// 挂起服务。
        /// </summary>
        event Action OnSuspended;
        /// <summary>
        /// 从此终端运行的命令时发生的事件。
        /// </summary>
        event Action<ReturnInfomation> OnPop;
        /// <summary>
        /// 终端空闲时发生的事件。
        /// </summary>
        event Action<ReturnInfomation> OnIdle;
        /// <summary>
        /// 执行命令事件。
        /// </summary>
        event Action<CommandResult, TimeSpan> OnExecuted;
        /// <summary>
        /// 响应错误事件。
        /// </summary>
        event Action<string> OnRespondError;
        /// <summary>
        /// 读取头部错误事件。
        /// </summary>
        event Action<byte> OnReadHeaderErrorByte;
        #endregion

        #region 支持

        /// <summary>
        /// 取得串行端口访问，并不是每一个类都支持。
        /// </summary>
        SerialPortAccessor SerialPortAccessor { get; }
        
        #endregion
    }
}
