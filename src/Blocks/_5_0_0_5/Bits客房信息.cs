/*
 * Binary record: a 5-byte BCD UID followed by a 5-byte GB2312 room number.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Bits客房信息
    {
        [BCDCode(5)]
        public Code UID { get; set; }

        [GB2312(5)]
        public string 房号 { get; set; }
    }
}
