/*
 * Record with a BCD-coded 编号 of size 2 and a GB2312 名称 of size 10.
 */
namespace Migrant.Blocks.Base
{
    public class Bits信息_1_5
    {
        [BCDCode(2)]
        public Code 编号 { get; set; }

        [GB2312(10)]
        public string 名称 { get; set; }
    }
}
