/*
 * Fixed-width record for moving from one room to another, with a mode of up to three characters.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text换房
    {
        [Length(8)]
        public string 原包房号 { get; set; }
        [Length(8)]
        public string 目标包房号 { get; set; }
        [Length(3)]
        public int 换房模式 { get; set; }
    }
}
