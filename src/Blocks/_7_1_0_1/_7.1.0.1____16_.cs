/*
 * Binary 点钟 request: a BCD 技师项目类别编号 followed by three GB2312 fields of 8 each.
 */
namespace Migrant.Blocks._7_1_0_1 {
    public class Bits点钟 {
        [BCDCode(2)]
        public Code 技师项目类别编号 { get; set; }
        [ GB2312(8)]
        public string 技师编号 { get; set; }
        [ GB2312(8)]
        public string 手牌号 { get; set; }
        [GB2312(8)]
        public string 地点编号 { get; set; }
    }
}
