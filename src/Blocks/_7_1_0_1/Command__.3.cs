/*
 * Builds a 入单 request. The header becomes 手牌和地点 text, and each detail row becomes a text item
 * stamped with a 流水号 code.
 */
using System;
using Migrant;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// 7.1.0.1
    /// </summary>
    public class Command入单 : CommandDetailAnd流水号ReHint<Bits入单, Bits入单明细, Text手牌和地点, Text入单Item>
    {
        protected override Code Get流水号(Bits入单 parameters)
        {
            return parameters.流水号;
        }

        /// <summary>
        /// Returns the header's array as is, so a null 明细项 passes through unchanged.
        /// </summary>
        protected override Bits入单明细[] GetItems(Bits入单 parameters)
        {
            return parameters.明细项;
        }

        protected override Text手牌和地点 Convert(Bits入单 parameters)
        {
            return new Text手牌和地点 { 手牌号 = parameters.手牌号, 地点类型 = parameters.地点类型, 地点编号 = parameters.地点编号 };
        }

        /// <summary>
        /// The code argument is used as the 流水号, not a value from the row. 赠送 is true whenever the
        /// 赠送 bit is set in 项目类型, even if other bits are also set: with the bit on, 项目类型 &amp;
        /// 项目标识.赠送 is not 0.
        /// </summary>
        protected override Text入单Item Convert(Bits入单 header, Bits入单明细 明细, Code code)
        {
            return new Text入单Item 
            { 
                项目编号 = 明细.项目编号, 
                数量 = 明细.数量,
                手单号 = 明细.手单号, 
                服务员编号1 = 明细.服务员编号1, 
                服务员编号2 = 明细.服务员编号2, 
                技师编号1 = 明细.技师编号1,
                技师编号2 = 明细.技师编号2,
                技师编号3 = 明细.技师编号3,
                技师编号4 = 明细.技师编号4,
                技师编号5 = 明细.技师编号5,
                赠送 = (明细.项目类型 & 项目标识.赠送) != 0, 
                流水号 = code 
            };
        }
    }
}
