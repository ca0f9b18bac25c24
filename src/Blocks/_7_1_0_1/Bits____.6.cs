/*
 * Technician query parameters made of a two-byte BCD category code and a one-byte page number.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits技师查询
    {
        [BCDCode(2)]
        public Code 技师项目类别编号 { get; set; }
        [Integer(IntegerBtyes._1)]
        public int 查询页码 { get; set; }
    }
}
