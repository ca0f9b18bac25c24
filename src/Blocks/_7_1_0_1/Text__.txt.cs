/*
 * Text form of a hand-tag, whose number is declared with length 8.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text手牌
    {
        [Length(8)]
        public string 手牌号 { get; set; }
    }
}
