/*
 * Command换房 builds a new Text换房 from Bits换房 by copying 原包房号, 目标包房号 and 换房模式 one by one. Any other
 * Text换房 property keeps its default value.
 */
using System;
using System.Linq.Expressions;

using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command换房 : Migrant.Blocks.Base.CommandReHint<Bits换房, Text换房>
    {
        protected override Text换房 Convert(Bits换房 parameters)
        {
            return new Text换房
                   {
                       原包房号 = parameters.原包房号 ,
                       目标包房号 = parameters.目标包房号 ,
                       换房模式 = parameters.换房模式 ,
                   };
        }
    }
}
