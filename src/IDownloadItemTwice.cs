using System.Collections.Generic;

namespace Migrant
{
    /// <summary>
    /// 表示支持二次解析的项目。
    /// </summary>
    public interface IDownloadItemTwice : IDownloadItem
    {
        /// <summary>
        /// 二次解析。
        /// </summary>
        /// <param name="result">解析结果集合。</param>
        void ParseAgain(Dictionary<string, object> result);
    }
}
