namespace Migrant.Blocks._5_0_0_5
{
    /// <summary>
    /// Text record for a device that can be reported for repair. The widths are category number 2,
    /// number 4, name 40 and mnemonic 20, followed by 25 fault-detail codes of 4 each. That gives
    /// 66 for the device fields plus 100 for the codes, 166 per record. The codes are separate
    /// properties named 1 to 25 rather than an array, so each one has its own fixed width. Adding,
    /// removing or resizing any field changes the record width. It also changes the offset of every
    /// field after it.
    /// </summary>
    public class Text报修设备
    {
        #region 设备信息

        /// <summary>
        /// 类别编号
        /// </summary>
        [Length(2)]
        public string 类别编号 { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        [Length(4)]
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

        /// <summary>
        /// 故障明细编码1
        /// </summary>
        [Length(4)]
        public string 故障明细编码1 { get; set; }

        /// <summary>
        /// 故障明细编码2
        /// </summary>
        [Length(4)]
        public string 故障明细编码2 { get; set; }

        /// <summary>
        /// 故障明细编码3
        /// </summary>
        [Length(4)]
        public string 故障明细编码3 { get; set; }

        /// <summary>
        /// 故障明细编码4
        /// </summary>
        [Length(4)]
        public string 故障明细编码4 { get; set; }

        /// <summary>
        /// 故障明细编码5
        /// </summary>
        [Length(4)]
        public string 故障明细编码5 { get; set; }

        /// <summary>
        /// 故障明细编码6
        /// </summary>
        [Length(4)]
        public string 故障明细编码6 { get; set; }

        /// <summary>
        /// 故障明细编码7
        /// </summary>
        [Length(4)]
        public string 故障明细编码7 { get; set; }

        /// <summary>
        /// 故障明细编码8
        /// </summary>
        [Length(4)]
        public string 故障明细编码8 { get; set; }

        /// <summary>
        /// 故障明细编码9
        /// </summary>
        [Length(4)]
        public string 故障明细编码9 { get; set; }

        /// <summary>
        /// 故障明细编码10
        /// </summary>
        [Length(4)]
        public string 故障明细编码10 { get; set; }

        /// <summary>
        /// 故障明细编码11
        /// </summary>
        [Length(4)]
        public string 故障明细编码11 { get; set; }

        /// <summary>
        /// 故障明细编码12
        /// </summary>
        [Length(4)]
        public string 故障明细编码12 { get; set; }

        /// <summary>
        /// 故障明细编码13
        /// </summary>
        [Length(4)]
        public string 故障明细编码13 { get; set; }

        /// <summary>
        /// 故障明细编码14
        /// </summary>
        [Length(4)]
        public string 故障明细编码14 { get; set; }

        /// <summary>
        /// 故障明细编码15
        /// </summary>
        [Length(4)]
        public string 故障明细编码15 { get; set; }

        /// <summary>
        /// 故障明细编码16
        /// </summary>
        [Length(4)]
        public string 故障明细编码16 { get; set; }

        /// <summary>
        /// 故障明细编码17
        /// </summary>
        [Length(4)]
        public string 故障明细编码17 { get; set; }

        /// <summary>
        /// 故障明细编码18
        /// </summary>
        [Length(4)]
        public string 故障明细编码18 { get; set; }

        /// <summary>
        /// 故障明细编码19
        /// </summary>
        [Length(4)]
        public string 故障明细编码19 { get; set; }

        /// <summary>
        /// 故障明细编码20
        /// </summary>
        [Length(4)]
        public string 故障明细编码20 { get; set; }

        /// <summary>
        /// 故障明细编码21
        /// </summary>
        [Length(4)]
        public string 故障明细编码21 { get; set; }

        /// <summary>
        /// 故障明细编码22
        /// </summary>
        [Length(4)]
        public string 故障明细编码22 { get; set; }

        /// <summary>
        /// 故障明细编码23
        /// </summary>
        [Length(4)]
        public string 故障明细编码23 { get; set; }

        /// <summary>
        /// 故障明细编码24
        /// </summary>
        [Length(4)]
        public string 故障明细编码24 { get; set; }

        /// <summary>
        /// 故障明细编码25
        /// </summary>
        [Length(4)]
        public string 故障明细编码25 { get; set; }

        #endregion
    }
}
