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
		private Code _编号;
		[Length(1)]
		public Code 编号 { get => _编号; set => _编号 = value; }

		private string _COM端口;
		[Length(4)]
		public string COM端口 { get => _COM端口; set => _COM端口 = value; }

		private Code _信道编号;
		public Code 信道编号 { get => _信道编号; set => _信道编号 = value; }

		private Code _系统编号;
		public Code 系统编号 { get => _系统编号; set => _系统编号 = value; }

		private Code _功率;
		public Code 功率 { get => _功率; set => _功率 = value; }
	}
}
