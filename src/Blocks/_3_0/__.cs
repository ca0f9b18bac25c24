namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// Text record with a 4-wide number, 20-wide name and 10-wide mnemonic, 34 in all.
    /// </summary>
    public class Text说明
    {
        /// <summary>
        /// 编号
        /// </summary>
        [Length(4)]
        public Code 编号 { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Length(20)]
        public string 名称{ get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        [Length(10)]
        public MixedMnemonicCode 助记码 { get; set; }
    }
}
