namespace Migrant.Blocks.Base
{
	public class Text信息_1_10 
	{
		private Code _编号;
		[Length(4)]
		public Code 编号 { get => _编号; set => _编号 = value; }

		private string _名称;
		[Length(20)]
		public string 名称 { get => _名称; set => _名称 = value; }
	}
}
