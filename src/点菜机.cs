/*
 * Holds one 点菜机 record with fields 编号 and 接收器编号, whose widths Length gives as 8 and 1.
 */
namespace Migrant
{
    /// <summary>
    /// 点菜机(点菜机.TXT的一行)。
    /// </summary>
    public class 点菜机
    {
        [Length(8)]
        public Code 编号 { get; set; }

        [Length(1)]
        public Code 接收器编号 { get; set; }
    }
}
