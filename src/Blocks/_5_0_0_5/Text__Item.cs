/*
 * Plain record for one 点菜 line: 菜品号, 数量 and 流水号, tagged with Length widths 8, 5 and 10; setters
 * store values unchanged.
 */
using Migrant.Blocks.Base;
namespace Migrant.Blocks._5_0_0_5 {
	//点菜Item
	public class Text点菜Item {
		//菜品号
		string _菜品号; 
		[Length(8)]
		public string 菜品号 {
			get { return _菜品号; }
			set { _菜品号 = value; }
		}
		//数量
		decimal _数量; 
		[Length(5)]
		public decimal 数量 {
			get { return _数量; }
			set { _数量 = value; }
		}
		//流水号
		Code _流水号; 
		[Length(10)]
		public Code 流水号 {
			get { return _流水号; }
			set { _流水号 = value; }
		}
	}
}
