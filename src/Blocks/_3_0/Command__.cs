/*
 * Command催菜 supplies CommandReHint's Convert, building a Text催菜 from a Bits催菜 by copying 台号, 菜品号
 * and 数量 unchanged.
 */
using System;
using Migrant.Blocks;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_0
{
    public class Command催菜 : CommandReHint<Bits催菜,Text催菜>
    {
        protected override Text催菜 Convert(Bits催菜 parameters)
        {
            return
                new Text催菜
                {
                    台号 = parameters.台号,
                    菜品号 = parameters.菜品号,
                    数量 = parameters.数量
                };
        }
    }
}
