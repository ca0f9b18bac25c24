using Migrant.Blocks._3_2;
using Migrant.Blocks._3_3_0_2;
using Bits点菜明细 = Migrant.Blocks._3_2.Bits点菜明细;

namespace Migrant.Blocks._3_13_0_1
{
	public class Bits点菜
	{
		private Code _台号;
		[BCDCode(4)]
		public Code 台号 { get => _台号; set => _台号 = value; }

		private Code _流水号;
		[BCDCode(4)]
		public Code 流水号 { get => _流水号; set => _流水号 = value; }

		private Code _人员编号;
		[BCDCode(2)]
		public Code 人员编号 { get => _人员编号; set => _人员编号 = value; }

		private Code _备注1;
		[BCDCode(2)]
		public Code 备注1 { get => _备注1; set => _备注1 = value; }

		private Code _备注2;
		[BCDCode(2)]
		public Code 备注2 { get => _备注2; set => _备注2 = value; }

		private Or<Code, string> _备注3;
		[BCDCodeOrGB2312(24)]
		public Or<Code, string> 备注3 { get => _备注3; set => _备注3 = value; }

		private Enum起菜标记 _起菜标记;
		[IntegerEnum(IntegerBtyes._1,typeof(Enum起菜标记))]
		public Enum起菜标记 起菜标记 { get => _起菜标记; set => _起菜标记 = value; }

		private bool _套餐标记;
		[BooleanAttribute]
		public bool 套餐标记 { get => _套餐标记; set => _套餐标记 = value; }

		private decimal _价格;
		[Decimal(3, 1, 2)]
		public decimal 价格 { get => _价格; set => _价格 = value; }

		private object _保留;
		[Ignore(6)]
		public object 保留 { get => _保留; set => _保留 = value; }

		private Bits点菜明细[] _明细项;
		[DynamicArray(typeof(Bits点菜明细), 30)]
		public Bits点菜明细[] 明细项 { get => _明细项; set => _明细项 = value; }
	}
}
