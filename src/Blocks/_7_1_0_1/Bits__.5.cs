/*
 * Bits转账 pairs a GB2312 源手牌号 with a dynamic array of up to 100 Bits手牌 entries.
 */
using Migrant.Blocks._7_1_0_1;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits转账 
    {
        [GB2312( 8 )]
        public string 源手牌号 { get; set; }

        [DynamicArray( typeof( Bits手牌 ), 100 )]
        public Bits手牌[] 明细项 { get; set; }
    }
}
