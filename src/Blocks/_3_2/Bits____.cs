namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 备注3 is declared BCDCodeOrGB2312, so it may hold either a Code or a GB2312 string; readers
    /// must check which side of the Or is set. 保留 is skipped through Ignore(6). 明细项 is a
    /// DynamicArray of Bits点菜明细 declared with 30, after the fixed header.
    /// </summary>
    public class Bits点菜
    {
        /// <summary>
        /// 台号
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 流水号
        /// <remarks>按照房台号和流水号在订单数据库中查找是否存在已点菜肴。如果存在已点菜肴，本次下载菜肴进入订单数据库；如果该订单已结账，本次下载将生成新的消费单。</remarks>
        /// </summary>
        [BCDCode(4)]
        public Code 流水号 { get; set; }

        /// <summary>
        /// 人员编号
        /// </summary>
        [BCDCode(2)]
        public Code 人员编号 { get; set; }

        /// <summary>
        /// 备注1
        /// <remarks>大于0001，修改订单数据库相应备注。</remarks>
        /// </summary>
        [BCDCode(2)]
        public Code 备注1 { get; set; }

        /// <summary>
        /// 备注2
        /// <remarks>[1]大于0001，修改订单数据库相应备注。[2]此字段保存打印机编号6 8 10 12 14。</remarks>
        /// </summary>
        [BCDCode(2)]
        public Code 备注2 { get; set; }

        /// <summary>
        /// 备注3
        /// <remarks>[1]字符型（unsigned char[]），24 个字节。[2]为编码型 Code[12] 或 BCD码 Code[24]。[3]若为编码型 Code[12]，则此字段保存打印机编号7 9 11 13 15。</remarks>
        /// </summary>
        [BCDCodeOrGB2312(24)]
        public Or<Code,string> 备注3 { get; set; }

        /// <summary>
        /// 起菜标记
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(Enum起菜标记))]
        public Enum起菜标记 起菜标记 { get; set; }

        /// <summary>
        /// 套餐标记
        /// </summary>
        [Boolean]
        public bool 套餐标记 { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 价格 { get; set; }

        /// <summary>
        /// 保留
        /// </summary>
        [Ignore(6)]
        public object 保留 { get; set; }

        /// <summary>
        /// 菜肴明细项
        /// </summary>
        [DynamicArray(typeof(Bits点菜明细), 30)]
        public Bits点菜明细[] 明细项 { get; set; }
    }
}
