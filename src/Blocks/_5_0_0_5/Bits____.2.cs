/*
 * Plain data holder for one 查房完毕 record: UID and 工号 tagged BCDCode, 房号 and 备注 tagged GB2312, each
 * attribute carrying a width argument; setters store values unchanged.
 */
using Migrant.Blocks.Base;
namespace Migrant.Blocks._5_0_0_5 {
	//查房完毕
	public class Bits查房完毕 {
		//UID
		Code _uid; 
		[BCDCode(5)]
		public Code UID {
			get { return _uid; }
			set { _uid = value; }
		}
		//工号
		Code _工号; 
		[BCDCode(2)]
		public Code 工号 {
			get { return _工号; }
			set { _工号 = value; }
		}
		//房号
		string _房号; 
		[GB2312(5)]
		public string 房号 {
			get { return _房号; }
			set { _房号 = value; }
		}
		//备注
		string _备注; 
		[GB2312(20)]
		public string 备注 {
			get { return _备注; }
			set { _备注 = value; }
		}
	}
}
