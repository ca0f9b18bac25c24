/*
 * Fixed-length text record of an 8-wide 包房号 and two 3-wide integers, 开房模式 and 定时时长.
 */
using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    public class Text开房
    {
        [Length(8)]
        public string 包房号 { get; set; }
        [Length(3)]
        public int 开房模式 { get; set; }
        [Length(3)]
        public int 定时时长 { get; set; }
    }
}
