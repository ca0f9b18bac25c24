/*
 * Text record holding one 10-wide Code field, 机器设备号.
 */
namespace Migrant.Blocks._3_0
{
    public class Text注销
    {
        /// <summary>
        /// 机器设备号
        /// </summary>
        [Length(10)]
        public Code 机器设备号 { get; set; }
    }
}
