/*
 * Text登录 is the text form of a login: device number, agent and staff numbers, and an eight-wide
 * 密码.
 */
namespace Migrant.Blocks._7_1_0_1 
{
    public class Text登录 
    {
        [Length( 10 )]
        public Code 机器设备号 { get; set; }

        [Length( 10 )]
        public string 代理商编号 { get; set; }

        [Length( 8 )]
        public string 工号 { get; set; }

        [Length( 8 )]
        public Digitals 密码 { get; set; }
    }
}
