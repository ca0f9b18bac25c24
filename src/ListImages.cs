/*
 * Shows devices in a ListView, grouped by receiver number, and changes the image of every item in
 * a group to show that receiver as linked, unlinked or downloading. Show must run first: it
 * creates the groups and records them by receiver number, and every later state change looks the
 * group up there. A number with no recorded group is ignored. Items start with the unlinked image.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Migrant
{
    /// <summary>
    /// 在列表中按接收器分组显示点菜机,用图像表示接收器的状态。
    /// </summary>
    public class ListImages
    {
        private readonly ListView _list;
        private readonly int _imageDownloading;
        private readonly int _imageLinked;
        private readonly int _imageDeLinked;
        /// <summary>
        /// Maps each receiver number to its group; Show fills it and SetImage reads it.
        /// </summary>
        private readonly Dictionary<byte, ListViewGroup> _groups = new Dictionary<byte, ListViewGroup>();

        /// <param name="list">列表。</param>
        /// <param name="imageDownloading">正在下载的图像索引。</param>
        /// <param name="imageLinked">已连接的图像索引。</param>
        /// <param name="imageDeLinked">未连接的图像索引。</param>
        public ListImages(ListView list, int imageDownloading, int imageLinked, int imageDeLinked)
        {
            _list = list;
            _imageDownloading = imageDownloading;
            _imageLinked = imageLinked;
            _imageDeLinked = imageDeLinked;
        }

        /// <summary>
        /// 每个接收器一组,组内是它的点菜机。
        /// </summary>
        public void Show(IEnumerable<IAccessing> accessors)
        {
            foreach (var accessor in accessors)
            {
                var group = new ListViewGroup(accessor.Com.ToString(),
                                              string.Format("接收器:{0} {1}", accessor.Com, accessor.PortName));
                _list.Groups.Add(group);
                // The indexer overwrites an earlier entry. A repeated receiver number therefore
                // adds a second visible group, but only the latest one receives state changes.
                _groups[accessor.Com] = group;

                foreach (var code in accessor.Codes)
                    _list.Items.Add(new ListViewItem(string.Format("点菜机:{0}", code), _imageDeLinked, group));
            }
        }

        public void OpenGroup(byte com)
        {
            SetImage(com, _imageLinked);
        }

        public void CloseGroup(byte com)
        {
            SetImage(com, _imageDeLinked);
        }

        /// <summary>
        /// Resume shows the same image as Open, and Suspend shows the downloading image, so after a
        /// download the receiver looks linked again.
        /// </summary>
        public void ResumeGroup(byte com)
        {
            SetImage(com, _imageLinked);
        }

        public void SuspendGroup(byte com)
        {
            SetImage(com, _imageDownloading);
        }

        private void SetImage(byte com, int imageIndex)
        {
            ListViewGroup group;
            if (!_groups.TryGetValue(com, out group))
                return;

            // Updates every item in the group, which holds one item for each code in that
            // accessor's Codes.
            foreach (ListViewItem item in group.Items)
                item.ImageIndex = imageIndex;
        }
    }
}
