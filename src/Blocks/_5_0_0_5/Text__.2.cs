/*
 * Text客房 holds a room 编号 as text of width 5.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text客房
    {
        [Length( 5 )]
        public string 编号 { get; set; }
    }
}
