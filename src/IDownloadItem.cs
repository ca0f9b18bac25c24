using Migrant.BitsConverter.Converters;
using System.Collections.Generic;

namespace Migrant
{
    /// <summary>
    /// 描述下载项目接口。
    /// </summary>
    public interface IDownloadItem
    {
        #region 属性

        /// <summary>
        /// 取得项目名称。
        /// </summary>
        string Name { get; }
        /// <summary>
        /// 取得数据块类型。
        /// </summary>
        int ImageIndex { get; }
        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="name">项目名称。</param>
        /// <param name="imageIndex">数据块类型。</param>
        /// <param name="startAddress">起始偏移量。</param>
        /// <param name="endAddress">结束偏移量。</param>        
        /// <param name="arrayConverter">二进制转换器数组转换器。</param>
        void Init(string name, int imageIndex, int startAddress, int endAddress, IObject2BitsConvert arrayConverter);
        /// <summary>
        /// 取得或者设置一个值，表示是否选择中。
        /// </summary>
        bool Selected { get; set; }
        /// <summary>
        /// 取得参考示例。
        /// </summary>
        string Example { get; }
        /// <summary>
        /// 生成参考示例。
        /// </summary>
        void GetExample();
        /// <summary>
        /// 取得或者设置下载内容。
        /// </summary>
        string Content { get; set; }
        /// <summary>
        /// 取得下载内容。
        /// </summary>
        void GetContent();
        /// <summary>
        /// 清空缓存。
        /// </summary>
        void Clear();
        /// <summary>
        /// 解析文本对象。
        /// </summary>
        /// <returns>对象。</returns>
        object Parse();
        /// <summary>
        /// 准备写入。
        /// </summary>        
        /// <param name="raiser">异常发生器。</param>
        void Ready4Write(IDownloadRaiser raiser);
        /// <summary>
        /// 取得对象字节数据。
        /// </summary>
        int DataLength { get; }
        /// <summary>
        /// 数据下载。
        /// </summary>
        /// <param name="accessor">访问对象。</param>
        /// <param name="raiser">异常发生器。</param>
        /// <param name="theAccessor"><paramref name="accessor"/>调用者。</param>
        /// <param name="downloadSwitch">下载切换开关。</param>
        void Write(IAccessing accessor, IDownloadRaiser raiser, Accessor theAccessor, IDownloadSwitch downloadSwitch);
        #endregion

        #region 支持API

        /// <summary>
        /// 取得支持的提示。
        /// </summary>
        /// <returns>使用文字数组表示的提示。</returns>
        IEnumerable<string> GetHints();

        #endregion
    }
}
