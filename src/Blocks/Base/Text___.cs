/*
 * Pairs a code with a name, tagged Length(4) and Length(20) respectively.
 */
namespace Migrant.Blocks.Base
{
	public class Text信息_1_10 
	{
		[Length(4)]
		public Code 编号 { get; set; }

		[Length(20)]
		public string 名称 { get; set; }
	}
}
