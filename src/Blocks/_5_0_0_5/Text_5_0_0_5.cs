/*
 * Two field layouts. The first is a room query result: a name, a state and a temporary state of
 * 20, 2 and 10 bytes. The second is a room-report record: a BCD UID, a BCD staff number, and a
 * GB2312 room number and remark.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text客房查询结果
    {
        /* 客户姓名,20 门市房态,2 实际房态,10  */

        [Length(20)]
        public string 姓名 { get; set; }
        [Length(2)]
        public string 房态 { get; set; }
        [Length(10)]
        public string 临时态 { get; set; }
    }

    public class Bits报房完毕
    {
        [BCDCode(5)]
        public Code UID { get; set; }
        [BCDCode(2)]
        public Code 工号 { get; set; }
        [GB2312(5)]
        public string 房号 { get; set; }
        [GB2312(20)]
        public string 备注 { get; set; }
    }
}
