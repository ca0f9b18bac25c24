/*
 * Binary record of 设备编号, 工号, 密码 and 代理商编号, each tagged with its BCD or GB2312 encoding attribute
 * and size.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits登录
    {
        [BCDCode(5)]
        public Code 设备编号 { get; set; }
        [BCDDigitals(2)]
        public Digitals 工号 { get; set; }
        [BCDDigitals(4)]
        public Digitals 密码 { get; set; }
        [GB2312(10)]
        public string 代理商编号 { get; set; }
    }
}
