/*
 * Fixed-width record that holds a room for a hand tag, with the hour and the minute each stored as
 * a two-character code.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text留房
    {
        [Length(8)]
        public string 包房号 { get; set; }
        [Length(8)]
        public string 手牌号 { get; set; }
        [Length(2)]
        public Code 留房时 { get; set; }
        [Length(2)]
        public Code 留房分 { get; set; }
    }
}
