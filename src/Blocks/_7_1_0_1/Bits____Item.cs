/*
 * One entry of a 查房开始 list: a 2-byte BCD 内容编号.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits查房开始Item
    {
        [BCDCode(2)]
        public Code 内容编号 { get; set; }
    }
}
