/*
 * Describes one item of a weight-confirmation download as ten properties. Their Length attributes
 * give widths of 10, 8, 6, 6, 4, 4, 1, 24, 1 and 1, which add up to 65.
 */
using System.Net.Sockets;

using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_0
{
    public class Text重量确认下载Item
    {
        [Length(10)]
        public Code 菜品流水号
        {
            get;
            set;
        }

        [Length(8)]
        public string 菜品号
        {
            get;
            set;
        }

        [Length(6)]
        public decimal 数量
        {
            get;
            set;
        }

        [Length(6)]
        public decimal 辅助数量
        {
            get;
            set;
        }

        [Length(4)]
        public Code 备注1
        {
            get;
            set;
        }

        [Length(4)]
        public Code 备注2
        {
            get;
            set;
        }

        /// <summary>
        /// The two bools and the 起菜标记 enum each get Length(1), so each of their values has to fit
        /// in a single position.
        /// </summary>
        [Length(1)]
        public bool 标记
        {
            get;
            set;
        }

        /// <summary>
        /// 备注3 is the widest field in the item and the only one typed as Hint.
        /// </summary>
        [Length(24)]
        public Hint 备注3
        {
            get;
            set;
        }

        [Length(1)]
        public Enum起菜标记 起菜标记
        {
            get;
            set;
        }

        [Length(1)]
        public bool 赠送标记
        {
            get;
            set;
        }
    }
}
