/*
 * Builds the text 上钟 request from the binary one by copying 技师编号, 手牌号, 地点编号, 项目编号 and 数量, with the
 * reply handled by the CommandReHint base.
 */
using Migrant.Blocks.Base;
using System;

namespace Migrant.Blocks._7_1_0_1 {
    public class Command上钟 : CommandReHint<Bits上钟, Text上钟> {
        protected override Text上钟 Convert(Bits上钟 parameters)
            => new Text上钟 {
                技师编号 = parameters.技师编号,
                手牌号 = parameters.手牌号,
                地点编号 = parameters.地点编号,
                项目编号 = parameters.项目编号,
                数量 = parameters.数量
            };
    }
}
