/*
 * Binary record: a one-byte GB2312 number followed by a 20-byte GB2312 description.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Bits临时态
    {
        [GB2312(1)]
        public string 编号 { get; set; }

        [GB2312(20)]
        public string 描述 { get; set; }
    }
}
