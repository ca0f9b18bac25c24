/*
 * Binary record: a 4-byte GB2312 number and a 40-byte GB2312 name.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Bits故障明细
    {
        [GB2312(4)]
        public string 编号 { get; set; }

        [GB2312(40)]
        public string 名称 { get; set; }
    }
}
