/*
 * Start-of-cooking flag for 3.2 blocks, with the 3.0 values plus 免做 at 4.
 */
namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 起菜标记。
    /// </summary>
    public enum Enum起菜标记
    {
        空 = 0,
        即起 = 1,
        叫起 = 2,
        加急 = 3,
        免做 = 4
    }
}
