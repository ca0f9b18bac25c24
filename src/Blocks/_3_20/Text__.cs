/*
 * A plain holder for four values: a Code, a string, a decimal and a MixedMnemonicCode. Each sits
 * in a private field behind a get/set property with no checks, and each property carries a Length
 * attribute (4, 20, 8 and 10).
 */
namespace Migrant.Blocks._3_20
{
    /// <summary>
    /// 说明
    /// </summary>
    public class Text说明
    {
        private Code _编号;
        private string _名称;
        private decimal _加价金额;
        /// <summary>
        /// The mnemonic is typed MixedMnemonicCode rather than Code, unlike 编号, and its property
        /// gets Length(10).
        /// </summary>
        private MixedMnemonicCode _助记码;

        /// <summary>
        /// 编号
        /// </summary>
        [Length(4)]
        public Code 编号
        {
            get { return this._编号; }
            set { this._编号 = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [Length(20)]
        public string 名称
        {
            get { return this._名称; }
            set { this._名称 = value; }
        }

        /// <summary>
        /// 加价金额
        /// </summary>
        [Length(8)]
        public decimal 加价金额
        {
            get { return this._加价金额; }
            set { this._加价金额 = value; }
        }

        /// <summary>
        /// 助记码
        /// </summary>
        [Length(10)]
        public MixedMnemonicCode 助记码
        {
            get { return this._助记码; }
            set { this._助记码 = value; }
        }
    }
}
