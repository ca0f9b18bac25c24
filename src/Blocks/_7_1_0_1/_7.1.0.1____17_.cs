/*
 * Binary 排钟 request: project category, a one-byte 人数, 手牌号, 地点编号 and three BCD 技师属性 codes.
 */
namespace Migrant.Blocks._7_1_0_1 {
    public class Bits排钟 {
        [BCDCode(2)]
        public Code 技师项目类别编号 { get; set; }
        [Integer(IntegerBtyes._1)]
        public int 人数 { get; set; }
        [GB2312(8)]
        public string 手牌号 { get; set; }
        [GB2312(8)]
        public string 地点编号 { get; set; }
        /// <summary>
        /// The three attribute codes share the same two-byte BCD layout.
        /// </summary>
        [BCDCode(2)]
        public Code 技师属性编号1 { get; set; }
        [BCDCode(2)]
        public Code 技师属性编号2 { get; set; }
        [BCDCode(2)]
        public Code 技师属性编号3 { get; set; }
    }
}
