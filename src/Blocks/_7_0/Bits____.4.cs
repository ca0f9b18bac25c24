namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 点菜明细
    /// </summary>
    public class Bits点菜明细
    {
                #region UPDL
        [BCDCode(4)]
        public Code 菜品号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 辅助数量 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 时价价格 { get; set; }
        [BCDCode(1)]
        public Code 明细编号 { get; set; }
        [Integer(IntegerBtyes._1)]
        public int 套餐数量 { get; set; }
        [GB2312WithLatinAndDigital(12)]
        public MixedCode 手单号 { get; set; }
        [BCDCode(3)]
        public Code 服务员号 { get; set; }
        [BCDCode(3)]
        public Code 技师号 { get; set; }
        [Ignore(10)]
        public object 保留 { get; set; }
        [BCDCode(1)]
        public Code 套餐号 { get; set; }
        [IntegerEnum(IntegerBtyes._1, typeof(Migrant.Blocks._3_0.Enum起菜标记))]
        public Migrant.Blocks._3_0.Enum起菜标记 起菜标记 { get; set; }
        [Boolean]
        public bool 赠送标记 { get; set; }
        #endregion
    }
}
