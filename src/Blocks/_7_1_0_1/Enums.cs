using System;

namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// 技师状态。
    /// </summary>
    public enum 技师状态
    {
        空闲 = 0,
        待钟 = 1,
        上钟 = 2
    }

    /// <summary>
    /// 权限标识。
    /// </summary>
    [Flags]
    public enum 权限标识
    {
        None = 0,
        /// <summary>
        /// 赠退权限 is the top bit of a byte.
        /// </summary>
        赠退权限 = 128
    }

    /// <summary>
    /// 项目标识。
    /// </summary>
    [Flags]
    public enum 项目标识
    {
        None = 0,
        赠送 = 1
    }

    /// <summary>
    /// 项目类型。
    /// </summary>
    [Flags]
    public enum 项目类型
    {
        None = 0,
        可修改数量 = 1,
        /// <summary>
        /// Same bit values that 服务员项目 and 技师项目 use in _7_0 Enum菜品标记.
        /// </summary>
        服务员项目 = 4,
        技师项目 = 8
    }
}
