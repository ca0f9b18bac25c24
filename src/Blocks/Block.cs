/*
 * Abstract base for one protocol version, exposing its download items and its command table. The
 * three string properties return fixed labels.
 */
using System.Collections.Generic;

namespace Migrant.Blocks
{
    /// <summary>
    /// 一个版本的命令和下载项。
    /// </summary>
    public abstract class Block
    {
        public string 酒店 { get { return "酒店"; } }
        public string 接收器 { get { return "接收器"; } }
        public string 点菜机 { get { return "点菜机"; } }

        /// <summary>
        /// 下载项(每次都是同一组实例)。
        /// </summary>
        public abstract IEnumerable<IDownloadItem> DownloadItems { get; }

        /// <summary>
        /// 命令表。
        /// </summary>
        public abstract ICommand Commands { get; }
    }
}
