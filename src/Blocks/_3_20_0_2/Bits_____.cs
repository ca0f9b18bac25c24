/*
 * Lays out one set-meal detail record purely through property attributes: a short BCD code, an
 * item code with its quantity, a 2-byte integer count, then thirty item-code and quantity pairs
 * suffixed 00 to 29. Every pair carries the same BCDCode(4) and Decimal(2, 1, 2) tags, so the
 * slots all have the same shape. The class has no logic, and nothing here links 换项数量 to how many
 * slots are filled, so all thirty stay in the layout whatever it holds.
 */
namespace Migrant.Blocks._3_20_0_2
{
	public class Bits套餐明细
	{

		/// <summary>
		/// Tagged BCDCode(2), half the width used for every item code below.
		/// </summary>
		[BCDCode(2)]
		public Code 编号 { get; set; }



		[BCDCode(4)]
		public Code 换项菜品编号 { get; set; }

		/// <summary>
		/// Same Decimal(2, 1, 2) arguments as each numbered slot's quantity, so every quantity in
		/// the record shares one format.
		/// </summary>
		[Decimal(2, 1, 2)]
		public decimal 数量 { get; set; }

		/// <summary>
		/// A plain integer sized by IntegerBtyes._2, not BCD; it sits between the leading item and
		/// the thirty slots.
		/// </summary>
		[Integer(IntegerBtyes._2)]
		public int 换项数量 { get; set; }


		/// <summary>
		/// Slot 00 opens the fixed block. Each slot is a code followed by its quantity, and
		/// changing one pair's attributes would make it differ in shape from the other twenty-nine.
		/// </summary>
		[BCDCode(4)]
		public Code 换项菜品编号00 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量00 { get; set; }


		[BCDCode(4)]
		public Code 换项菜品编号01 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量01 { get; set; }


		[BCDCode(4)]
		public Code 换项菜品编号02 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量02 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号03 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量03 { get; set; }


		[BCDCode(4)]
		public Code 换项菜品编号04 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量04 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号05 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量05 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号06 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量06 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号07 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量07 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号08 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量08 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号09 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量09 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号10 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量10 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号11 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量11 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号12 { get; set; }
		[Decimal(2, 1, 2)]
		public decimal 数量12 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号13 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量13 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号14 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量14 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号15 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量15 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号16 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量16 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号17 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量17 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号18 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量18 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号19 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量19 { get; set; }


		[BCDCode(4)]
		public Code 换项菜品编号20 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量20 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号21 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量21 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号22 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量22 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号23 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量23 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号24 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量24 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号25 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量25 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号26 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量26 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号27 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量27 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号28 { get; set; }

		[Decimal(2, 1, 2)]
		public decimal 数量28 { get; set; }

		[BCDCode(4)]
		public Code 换项菜品编号29 { get; set; }

		/// <summary>
		/// Quantity of slot 29, the thirtieth and last pair.
		/// </summary>
		[Decimal(2, 1, 2)]
		public decimal 数量29 { get; set; }
	}
}
