/*
 * Combinable dish flags, where 技师项目 and 服务员项目 add bits 3 and 2 and None is zero.
 */
using System;

namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 菜品标记。
    /// </summary>
    [Flags]
    public enum Enum菜品标记
    {
        None = 0,
        有辅助单位 = 128,
        临时菜 = 64,
        需要修改价格 = 32,
        确认重量 = 16,
        技师项目 = 8,
        服务员项目 = 4
    }
}
