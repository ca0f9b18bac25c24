namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 点菜
    /// </summary>
    public class Bits点菜
    {
        [BCDCode(4)]
        public Code 台号 { get; set; }
        [BCDCode(4)]
        public Code 流水号 { get; set; }
        [BCDCode(2)]
        public Code 人员编号 { get; set; }
        [BCDCode(2)]
        public Code 备注1 { get; set; }
        [BCDCode(2)]
        public Code 备注2 { get; set; }
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注3 { get; set; }
        [IntegerEnum(IntegerBtyes._1, typeof(Migrant.Blocks._3_0.Enum起菜标记))]
        public Migrant.Blocks._3_0.Enum起菜标记 起菜标记 { get; set; }
        [Boolean]
        public bool 套餐标记 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 价格 { get; set; }
        [Ignore(6)]
        public object 保留 { get; set; }
        [DynamicArray(typeof(Bits点菜明细), 30)]
        public Bits点菜明细[] 明细项 { get; set; }
    }
}
