/*
 * Binary room-opening record: an 8-byte GB2312 room number, a one-byte mode, a two-byte timer
 * length, then a dynamic array of Bits手牌.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits开房
    {
        /// <summary>
        /// 包房号
        /// </summary>
        [GB2312(8)]
        public string 包房号 { get; set; }

        /// <summary>
        /// 开房模式
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 开房模式 { get; set; }

        /// <summary>
        /// 定时时长
        /// </summary>
        [Integer(IntegerBtyes._2)]
        public int 定时时长 { get; set; }

        /// <summary>
        /// Each entry holds a single 8-byte 手牌号.
        /// </summary>
        [DynamicArray(typeof(Bits手牌), 100)]
        public Bits手牌[] 明细项 { get; set; }
    }
}
