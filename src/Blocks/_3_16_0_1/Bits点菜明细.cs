namespace Migrant.Blocks._3_16_0_1
{
    /// <summary>
    /// 点菜明细(3.16.0.1)：3.2的明细加备注3、备注4、菜品名称和单位，编码或文本的备注为备注5。
    /// </summary>
    public class Bits点菜明细
    {
        /// <summary>
        /// 菜品号
        /// </summary>
        [BCDCode(4)]
        public Code 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }

        /// <summary>
        /// 辅助数量
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 辅助数量 { get; set; }

        /// <summary>
        /// 时价价格
        /// </summary>
        [Decimal(3, 1, 2)]
        public decimal 时价价格 { get; set; }

        /// <summary>
        /// 明细编号
        /// </summary>
        [BCDCode(1)]
        public Code 明细编号 { get; set; }

        /// <summary>
        /// 套餐数量
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 套餐数量 { get; set; }

        /// <summary>
        /// 备注1
        /// </summary>
        [BCDCode(2)]
        public Code 备注1 { get; set; }

        /// <summary>
        /// 备注2
        /// </summary>
        [BCDCode(2)]
        public Code 备注2 { get; set; }

        /// <summary>
        /// 备注3
        /// </summary>
        [BCDCode(2)]
        public Code 备注3 { get; set; }

        /// <summary>
        /// 备注4
        /// </summary>
        [BCDCode(2)]
        public Code 备注4 { get; set; }

        /// <summary>
        /// 备注5
        /// </summary>
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注5 { get; set; }

        /// <summary>
        /// 套餐号
        /// </summary>
        [BCDCode(3)]
        public Code 套餐号 { get; set; }

        /// <summary>
        /// 起菜标记
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(_3_2.Enum起菜标记))]
        public _3_2.Enum起菜标记 起菜标记 { get; set; }

        /// <summary>
        /// 赠送标记
        /// </summary>
        [Boolean]
        public bool 赠送标记 { get; set; }

        /// <summary>
        /// 价格标记
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(_3_1.价格标记))]
        public _3_1.价格标记 价格标记 { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        [GB2312(14)]
        public string 菜品名称 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [GB2312(4)]
        public string 单位 { get; set; }
    }
}
