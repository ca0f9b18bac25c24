using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits催菜
    {
        private Code _台号;
        private Code _菜品号;
        private decimal _数量;

        [BCDCode(4)]
        public Code 台号 { get => _台号; set => _台号 = value; }
        [BCDCode(4)]
        public Code 菜品号 { get => _菜品号; set => _菜品号 = value; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get => _数量; set => _数量 = value; }
    }
}
