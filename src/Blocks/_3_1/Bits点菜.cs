namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 点菜命令对象(3.1)：与3.0相同，明细项为3.1的点菜明细(带价格标记)。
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
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注3 { get; set; }

        /// <summary>
        /// 起菜标记
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(_3_0.Enum起菜标记))]
        public _3_0.Enum起菜标记 起菜标记 { get; set; }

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
