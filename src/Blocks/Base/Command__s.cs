/*
 * Maps a Bits菜品s request to text records for CommandDetailReHint. The header carries only 台号. Each
 * Bits菜品明细 in Items becomes a Text点菜信息 holding 流水号, 数量 and 菜品号, with 菜品号 wrapped in a Hint.
 */
using System;

namespace Migrant.Blocks.Base
{
    public class Command菜品s : CommandDetailReHint<Bits菜品s, Bits菜品明细, TextTable, Text点菜信息>
    {
        protected override TextTable Convert(Bits菜品s parameters)
        {
            return new TextTable {台号 = parameters.台号};
        }

        protected override Bits菜品明细[] GetItems(Bits菜品s parameters)
        {
            return parameters.Items;
        }

        protected override Text点菜信息 Convert(Bits菜品s header, Bits菜品明细 明细, int index)
        {
            return new Text点菜信息
            {
                流水号 = 明细.流水号,
                菜品号 = new Hint(明细.菜品号),
                数量 = 明细.数量
            };
        }
    }
}
