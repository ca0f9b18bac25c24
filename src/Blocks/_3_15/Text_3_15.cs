/*
 * Describes a 34-byte login record in two forms with the same widths (10, 4, 8 and 10). Text登录
 * uses plain length fields and Bits登录 uses GB2312 fields. Only the device-number property is named
 * differently between them.
 */
namespace Migrant.Blocks._3_15
{
    public class Text登录
    {
        /* 设备编号,10 工号,4 密码,8 代理商编号,10 总共:34字节    */

        [Length(10)]
        public string 机器设备号 { get; set; }
        [Length(4)]
        public string 工号 { get; set; }
        [Length(8)]
        public string 密码 { get; set; }
        [Length(10)]
        public string 代理商编号 { get; set; }
    }

    public class Bits登录
    {
        /* 设备编号,10 工号,4 密码,8 代理商编号,10 总共:34字节    */
        [GB2312(10)]
        public string 设备编号 { get; set; }
        [GB2312(4)]
        public string 工号 { get; set; }
        [GB2312(8)]
        public string 密码 { get; set; }
        [GB2312(10)]
        public string 代理商编号 { get; set; }
    }
}
