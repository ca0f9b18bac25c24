/*
 * Declares an ordering record through attributes alone: BCD codes for table, serial, staff and two
 * remarks, a remark that is either a code or GB2312 text, a one-byte enum flag, a boolean, a
 * decimal price, an Ignore(6) gap, and an array of detail items.
 */
using Migrant.Blocks._3_2;
using Migrant.Blocks._3_3_0_2;
using Bits点菜明细 = Migrant.Blocks._3_2.Bits点菜明细;

namespace Migrant.Blocks._3_13_0_1
{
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

		[IntegerEnum(IntegerBtyes._1,typeof(Enum起菜标记))]
		public Enum起菜标记 起菜标记 { get; set; }

		[BooleanAttribute]
		public bool 套餐标记 { get; set; }

		[Decimal(3, 1, 2)]
		public decimal 价格 { get; set; }

		[Ignore(6)]
		public object 保留 { get; set; }

		/// <summary>
		/// The alias above makes these elements the _3_2 detail type.
		/// </summary>
		[DynamicArray(typeof(Bits点菜明细), 30)]
		public Bits点菜明细[] 明细项 { get; set; }
	}
}
