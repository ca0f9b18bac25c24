/*
 * Binary record of a mixed GB2312/Latin/digit 编号, a GB2312 名称 and a 卡号 held as a
 * LongIntegerBtyes._6 long.
 */
using Migrant;

namespace Migrant.Blocks._7_0
{
    public class Bits技师
    {
        [GB2312WithLatinAndDigital(8)]
        public MixedCode 编号 { get; set; }
        [GB2312(10)]
        public string 名称 { get; set; }
        [LongInteger(LongIntegerBtyes._6)]
        public long 卡号 { get; set; }
    }
}
