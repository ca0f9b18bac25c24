/*
 * Binary item record: BCD number and category, 20-byte GB2312 name, price, 4-byte unit, 项目类型 and a
 * 10-byte mnemonic.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits入单项目
    {
        [BCDCode(4)]
        public Code 编号 { get; set; }
        [BCDCode(2)]
        public Code 类别编号 { get; set; }
        [GB2312(20)]
        public string 名称 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 单价 { get; set; }
        [GB2312(4)]
        public string 单位 { get; set; }
        /// <summary>
        /// The enum is stored as its integer value in a single byte.
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(项目类型))]
        public 项目类型 项目类型 { get; set; }
        [GB2312WithLatinDigitalAndSpace(10)]
        public MixedMnemonicCode 助记码 { get; set; }
    }
}
