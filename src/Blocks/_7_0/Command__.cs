/*
 * Converts a binary 催菜 request to text, copying table number, dish number and quantity unchanged;
 * the reply type is a hint.
 */
using System;
using Migrant;
using Migrant.Blocks;


namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 7.0
    /// </summary>
    public class Command催菜 : Migrant.Blocks.Base.CommandReHint<Bits催菜, Text催菜>
    {
        protected override Text催菜 Convert(Bits催菜 parameters)
        {
            return new Text催菜 { 台号 = parameters.台号, 菜品号 = parameters.菜品号, 数量 = parameters.数量 };
        }
    }
}
