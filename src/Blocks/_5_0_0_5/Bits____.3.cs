/*
 * Plain data holder for one 报修设备 record: 类别编号, 编号, 名称, 助记码 and 25 fault-detail code slots numbered
 * 1 to 25. Every property wraps a private field with a plain get/set pair and no checks, and its
 * attribute gives the encoding kind and a width argument. The width arguments sum to 166: 2 + 4 +
 * 40 + 20 for the first four, plus 25 × 4 for the slots.
 */
using Migrant.Blocks.Base;
namespace Migrant.Blocks._5_0_0_5 {
	//报修设备
	public class Bits报修设备 {
		//类别编号
		string _类别编号; 
		/// <summary>
		/// Width argument 2 is the smallest in the class; the setter stores any string as given,
		/// and nothing here trims or pads it to that width.
		/// </summary>
		[GB2312(2)]
		public string 类别编号 {
			get { return _类别编号; }
			set { _类别编号 = value; }
		}
		//编号
		string _编号; 
		[GB2312(4)]
		public string 编号 {
			get { return _编号; }
			set { _编号 = value; }
		}
		//名称
		string _名称; 
		/// <summary>
		/// 名称 has the largest width argument in the class, 40, ten times that of each fault slot.
		/// </summary>
		[GB2312(40)]
		public string 名称 {
			get { return _名称; }
			set { _名称 = value; }
		}
		//助记码
		MnemonicCode _助记码; 
		/// <summary>
		/// The only property typed MnemonicCode and tagged GB2312WithLatin rather than GB2312; the
		/// other 28 properties are strings under plain GB2312.
		/// </summary>
		[GB2312WithLatin(20)]
		public MnemonicCode 助记码 {
			get { return _助记码; }
			set { _助记码 = value; }
		}
		//故障明细编码1
		string _故障明细编码1; 
		/// <summary>
		/// First of 25 fault-detail slots, 故障明细编码1 to 故障明细编码25, alike apart from the index: string,
		/// GB2312, width 4. They are separate properties rather than an array, so code that reads
		/// them must name each one.
		/// </summary>
		[GB2312(4)]
		public string 故障明细编码1 {
			get { return _故障明细编码1; }
			set { _故障明细编码1 = value; }
		}
		//故障明细编码2
		string _故障明细编码2; 
		[GB2312(4)]
		public string 故障明细编码2 {
			get { return _故障明细编码2; }
			set { _故障明细编码2 = value; }
		}
		//故障明细编码3
		string _故障明细编码3; 
		[GB2312(4)]
		public string 故障明细编码3 {
			get { return _故障明细编码3; }
			set { _故障明细编码3 = value; }
		}
		//故障明细编码4
		string _故障明细编码4; 
		[GB2312(4)]
		public string 故障明细编码4 {
			get { return _故障明细编码4; }
			set { _故障明细编码4 = value; }
		}
		//故障明细编码5
		string _故障明细编码5; 
		[GB2312(4)]
		public string 故障明细编码5 {
			get { return _故障明细编码5; }
			set { _故障明细编码5 = value; }
		}
		//故障明细编码6
		string _故障明细编码6; 
		[GB2312(4)]
		public string 故障明细编码6 {
			get { return _故障明细编码6; }
			set { _故障明细编码6 = value; }
		}
		//故障明细编码7
		string _故障明细编码7; 
		[GB2312(4)]
		public string 故障明细编码7 {
			get { return _故障明细编码7; }
			set { _故障明细编码7 = value; }
		}
		//故障明细编码8
		string _故障明细编码8; 
		[GB2312(4)]
		public string 故障明细编码8 {
			get { return _故障明细编码8; }
			set { _故障明细编码8 = value; }
		}
		//故障明细编码9
		string _故障明细编码9; 
		[GB2312(4)]
		public string 故障明细编码9 {
			get { return _故障明细编码9; }
			set { _故障明细编码9 = value; }
		}
		//故障明细编码10
		string _故障明细编码10; 
		[GB2312(4)]
		public string 故障明细编码10 {
			get { return _故障明细编码10; }
			set { _故障明细编码10 = value; }
		}
		//故障明细编码11
		string _故障明细编码11; 
		[GB2312(4)]
		public string 故障明细编码11 {
			get { return _故障明细编码11; }
			set { _故障明细编码11 = value; }
		}
		//故障明细编码12
		string _故障明细编码12; 
		[GB2312(4)]
		public string 故障明细编码12 {
			get { return _故障明细编码12; }
			set { _故障明细编码12 = value; }
		}
		//故障明细编码13
		string _故障明细编码13; 
		[GB2312(4)]
		public string 故障明细编码13 {
			get { return _故障明细编码13; }
			set { _故障明细编码13 = value; }
		}
		//故障明细编码14
		string _故障明细编码14; 
		[GB2312(4)]
		public string 故障明细编码14 {
			get { return _故障明细编码14; }
			set { _故障明细编码14 = value; }
		}
		//故障明细编码15
		string _故障明细编码15; 
		[GB2312(4)]
		public string 故障明细编码15 {
			get { return _故障明细编码15; }
			set { _故障明细编码15 = value; }
		}
		//故障明细编码16
		string _故障明细编码16; 
		[GB2312(4)]
		public string 故障明细编码16 {
			get { return _故障明细编码16; }
			set { _故障明细编码16 = value; }
		}
		//故障明细编码17
		string _故障明细编码17; 
		[GB2312(4)]
		public string 故障明细编码17 {
			get { return _故障明细编码17; }
			set { _故障明细编码17 = value; }
		}
		//故障明细编码18
		string _故障明细编码18; 
		[GB2312(4)]
		public string 故障明细编码18 {
			get { return _故障明细编码18; }
			set { _故障明细编码18 = value; }
		}
		//故障明细编码19
		string _故障明细编码19; 
		[GB2312(4)]
		public string 故障明细编码19 {
			get { return _故障明细编码19; }
			set { _故障明细编码19 = value; }
		}
		//故障明细编码20
		string _故障明细编码20; 
		[GB2312(4)]
		public string 故障明细编码20 {
			get { return _故障明细编码20; }
			set { _故障明细编码20 = value; }
		}
		//故障明细编码21
		string _故障明细编码21; 
		[GB2312(4)]
		public string 故障明细编码21 {
			get { return _故障明细编码21; }
			set { _故障明细编码21 = value; }
		}
		//故障明细编码22
		string _故障明细编码22; 
		[GB2312(4)]
		public string 故障明细编码22 {
			get { return _故障明细编码22; }
			set { _故障明细编码22 = value; }
		}
		//故障明细编码23
		string _故障明细编码23; 
		[GB2312(4)]
		public string 故障明细编码23 {
			get { return _故障明细编码23; }
			set { _故障明细编码23 = value; }
		}
		//故障明细编码24
		string _故障明细编码24; 
		[GB2312(4)]
		public string 故障明细编码24 {
			get { return _故障明细编码24; }
			set { _故障明细编码24 = value; }
		}
		//故障明细编码25
		string _故障明细编码25; 
		/// <summary>
		/// Last slot, 25; a 26th would need its own field, property and attribute in this same
		/// pattern.
		/// </summary>
		[GB2312(4)]
		public string 故障明细编码25 {
			get { return _故障明细编码25; }
			set { _故障明细编码25 = value; }
		}
	}
}
