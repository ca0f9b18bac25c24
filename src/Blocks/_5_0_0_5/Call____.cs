/*
 * Bits客房报修 sets the binary layout of a room repair report. It has a BCD-coded UID and 流水号,
 * fixed-size GB2312 text fields and a boolean flag.
 */
namespace Migrant.Blocks._5_0_0_5 
{
    public class Bits客房报修 
    {
        [BCDCode(5)]
        public Code UID { get; set; }

        [GB2312(5)]
        public string 房号 { get; set; }

        [GB2312(4)]
        public string 报修设备编码 { get; set; }

        [GB2312(3)]
        public string 故障描述编码 { get; set; }

        [GB2312(40)]
        public string 故障描述 { get; set; }

        [BooleanAttribute]
        public bool 维护房标识 { get; set; }

        [BCDCode(4)]
        public Code 流水号 { get; set; }
    }
}
