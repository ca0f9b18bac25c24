/*
 * Bits登录 sets the binary login layout: a BCD UID, GB2312 agent and staff numbers, and a 密码 stored
 * as BCDDigitals(4).
 */
#region Using Directives


#endregion

namespace Migrant.Blocks._7_1_0_1 
{
    public class Bits登录 
    {
        [BCDCode(5)]
        public Code UID { get; set; }

        [GB2312(10)]
        public string 代理商编号 { get; set; }

        [GB2312(8)]
        public string 工号 { get; set; }

        [BCDDigitals( 4 )]
        public Digitals 密码 { get; set; }
    }
}
