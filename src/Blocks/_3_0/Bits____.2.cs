using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits点临时菜
    {
        private Code _台号;
        private Code _流水号;
        private Code _人员编号;
        private Code _菜品号;
        private string _名称;
        private decimal _单价;
        private decimal _数量;
        private string _单位;
        private Or<Code, string> _备注;
        private Enum起菜标记 _起菜标记;
        private bool _赠送标记;

        [BCDCode(4)]
        public Code 台号 { get => _台号; set => _台号 = value; }
        [BCDCode(4)]
        public Code 流水号 { get => _流水号; set => _流水号 = value; }
        [BCDCode(2)]
        public Code 人员编号 { get => _人员编号; set => _人员编号 = value; }
        [BCDCode(4)]
        public Code 菜品号 { get => _菜品号; set => _菜品号 = value; }
        [GB2312(14)]
        public string 名称 { get => _名称; set => _名称 = value; }
        [Decimal(3, 1, 2)]
        public decimal 单价 { get => _单价; set => _单价 = value; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get => _数量; set => _数量 = value; }
        [GB2312(4)]
        public string 单位 { get => _单位; set => _单位 = value; }
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注 { get => _备注; set => _备注 = value; }
        [IntegerEnum(IntegerBtyes._1, typeof(Enum起菜标记))]
        public Enum起菜标记 起菜标记 { get => _起菜标记; set => _起菜标记 = value; }
        [Boolean]
        public bool 赠送标记 { get => _赠送标记; set => _赠送标记 = value; }
    }
}
