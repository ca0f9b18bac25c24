/*
 * Binary entry holding a single 8-byte GB2312 手牌号.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits手牌
    {
        /// <summary>
        /// 手牌号
        /// </summary>
        [GB2312(8)]
        public string 手牌号 { get; set; }
    }
}
