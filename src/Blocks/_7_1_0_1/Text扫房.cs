/*
 * Fixed-width record naming a room, a staff number and a 14-character time code.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text扫房
    {
        [Length(8)]
        public string 包房号 { get; set; }
        [Length(8)]
        public string 工号 { get; set; }
        [Length(14)]
        public Code 时间 { get; set; }
    }
}
