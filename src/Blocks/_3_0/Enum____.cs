/*
 * Dish flags sit in single bits 7 to 4, so they can be combined.
 */
using System;

namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// 菜品标记。
    /// </summary>
    [Flags]
    public enum Enum菜品标记
    {
        有辅助单位 = 128,
        临时菜 = 64,
        需要修改价格 = 32,
        确认重量 = 16
    }
}
