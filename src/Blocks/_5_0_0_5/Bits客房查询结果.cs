/*
 * Binary query result: GB2312 name, status and temporary-status fields of 20, 2 and 10 bytes.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Bits客房查询结果
    {
        [GB2312(20)]
        public string 姓名 { get; set; }
        [GB2312(2)]
        public string 房态 { get; set; }
        [GB2312(10)]
        public string 临时态 { get; set; }
    }
}
