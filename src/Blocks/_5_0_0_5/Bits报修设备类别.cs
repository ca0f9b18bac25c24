/*
 * Binary record: 2-byte number, 40-byte name, and a 20-byte mnemonic code written through
 * GB2312WithLatin.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Bits报修设备类别
    {
        [GB2312(2)]
        public string 编号 { get; set; }

        [GB2312(40)]
        public string 名称 { get; set; }

        [GB2312WithLatin(20)]
        public MnemonicCode 助记码 { get; set; }
    }
}
