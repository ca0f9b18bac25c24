/*
 * Binary record of GB2312 包房号 and 工号 and a BCDCode(7) 时间, followed by a dynamic array of
 * Bits查房开始Item entries.
 */
using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits查房开始
    {
        [GB2312(8)]
        public string 包房号 { get; set; }
        [GB2312(8)]
        public string 工号 { get; set; }
        [BCDCode(7)]
        public Code 时间 { get; set; }
        [DynamicArray(typeof(Bits查房开始Item), 100)]
        public Bits查房开始Item[] 明细项 { get; set; }
    }
}
