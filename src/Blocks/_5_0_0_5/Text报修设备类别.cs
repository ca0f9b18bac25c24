namespace Migrant.Blocks._5_0_0_5
{
    public class Text报修设备类别
    {
        /// <summary>
        /// 编号
        /// </summary>
        [Length(2)]
        public string 编号 { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Length(40)]
        public string 名称 { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        [Length(20)]
        public MnemonicCode 助记码 { get; set; }
    }
}
