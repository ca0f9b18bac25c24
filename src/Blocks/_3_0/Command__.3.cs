/*
 * Turns binary 登录 parameters into a text 登录 request, copying fields and renaming 设备编号 to 机器设备号.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_0
{
    public class Command登录 : CommandReDateTimeAndHint<Bits登录, Text登录>
    {

        protected override Text登录 Convert(Bits登录 parameters)
        {
            return new Text登录 {工号 = parameters.工号, 密码 = parameters.密码, 机器设备号 = parameters.设备编号, 代理商编号 = parameters.代理商编号,};
        }
    }
}
