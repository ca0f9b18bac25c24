/*
 * Price level selector, where F1 to F4 map to the codes 0 to 3.
 */
namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 价格标记。
    /// </summary>
    public enum 价格标记
    {
        F1 = 0,
        F2 = 1,
        F3 = 2,
        F4 = 3
    }
}
