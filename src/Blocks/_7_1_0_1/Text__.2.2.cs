/*
 * Text包房 holds a 包房号 as text of width 8.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text包房
    {
        [Length( 8 )]
        public string 包房号 { get; set; }
    }
}
