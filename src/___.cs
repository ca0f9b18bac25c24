/*
 * Receiver settings; each new instance starts with channel code 0, system code 1 and power code 7.
 */
namespace Migrant
{
	public class 接收器 : I接收器
	{
		public 接收器()
		{
			信道编号 = new Code(0);
			系统编号 = new Code(1);
			功率 = new Code(7);
		}
		[Length(1)]
		public Code 编号 { get; set; }

		[Length(4)]
		public string COM端口 { get; set; }

		public Code 信道编号 { get; set; }

		public Code 系统编号 { get; set; }

		public Code 功率 { get; set; }
	}
}
