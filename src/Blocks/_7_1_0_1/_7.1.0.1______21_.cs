/*
 * Sends one 临时入单 record built from the binary request and returns the reply text through
 * CommandReHint.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1 {
    public class Command临时入单 : CommandReHint<Bits临时入单, Text临时入单> {
        protected override Text临时入单 Convert(Bits临时入单 parameters) {
            // Every field is copied unchanged except 赠送. That one is true when 项目类型 has any bit of
            // 项目标识.赠送 set: for example, a 项目类型 with only that flag gives true, and 0 gives false.
            return new Text临时入单 {
                手牌号 = parameters.手牌号,
                地点类型 = parameters.地点类型,
                地点编号 = parameters.地点编号,
                项目编号 = parameters.项目编号,
                流水号 = parameters.流水号,
                名称 = parameters.名称,
                数量 = parameters.数量,
                价格 = parameters.价格,
                手单号 = parameters.手单号,
                服务员编号1 = parameters.服务员编号1,
                服务员编号2 = parameters.服务员编号2,
                技师编号1 = parameters.技师编号1,
                技师编号2 = parameters.技师编号2,
                技师编号3 = parameters.技师编号3,
                技师编号4 = parameters.技师编号4,
                技师编号5 = parameters.技师编号5,
                赠送 = !((parameters.项目类型 & 项目标识.赠送) == 0)
            };
        }
    }
}
