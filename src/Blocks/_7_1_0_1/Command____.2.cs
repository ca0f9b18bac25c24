/*
 * Print-bill command that copies the hand-tag number from the byte parameters into the text
 * request.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command打印账单 : CommandReHint<Bits手牌, Text手牌>
    {
        protected override Text手牌 Convert(Bits手牌 parameters)
        {
            return new Text手牌 { 手牌号 = parameters.手牌号 };
        }
    }
}
