/*
 * Binary query by 手牌号 (GB2312, 8) with a one-byte 查询页码.
 */
namespace Migrant.Blocks._7_1_0_1 {
    public class Bits手牌Query {
        [GB2312(8)]
        public string 手牌号 { get; set; }
        [Integer(IntegerBtyes._1)]
        public int 查询页码 { get; set; }
    }
}
