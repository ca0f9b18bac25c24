using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits退菜明细
    {
        private Code _菜品号;
        private decimal _数量;
        private object _保留1;
        private Or<Code, string> _原因;
        private object _保留2;

        [BCDCode(14)]
        public Code 菜品号 { get => _菜品号; set => _菜品号 = value; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get => _数量; set => _数量 = value; }
        [Ignore(4)]
        public object 保留1 { get => _保留1; set => _保留1 = value; }
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 原因 { get => _原因; set => _原因 = value; }
        [Ignore(3)]
        public object 保留2 { get => _保留2; set => _保留2 = value; }
    }
}
