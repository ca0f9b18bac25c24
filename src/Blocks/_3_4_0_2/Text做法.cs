namespace Migrant.Blocks._3_4_0_2
{
    /// <summary>
    /// 做法
    /// </summary>
    public class Text做法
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
        public string 名称 { get; set; }

        /// <summary>
        /// 加价金额
        /// </summary>
        [Length(8)]
        public decimal 加价金额 { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        [Length(10)]
        public MixedMnemonicCode 助记码 { get; set; }
    }
}
