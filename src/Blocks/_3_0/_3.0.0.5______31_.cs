/*
 * Binary record for one 退单原因: a BCD 编号, a GB2312 名称 and a mixed 助记码.
 */
namespace Migrant.Blocks._3_0 {
    public class Bits退单原因 {
        [BCDCode(2)]
        public Code 编号 { get; set; }
        [GB2312(20)]
        public string 名称 { get; set; }
        [GB2312WithLatinDigitalAndSpace(10)]
        public MixedMnemonicCode 助记码 { get; set; }
    }
}
