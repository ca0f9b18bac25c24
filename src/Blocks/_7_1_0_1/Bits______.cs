/*
 * Binary request with Ignore(8) padding followed by a one-width integer 查询页码.
 */
using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits包房状态汇总
    {
        [Ignore(8)]
        public object Ignore { get; set; }
        [Integer(IntegerBtyes._1)]
        public int 查询页码 { get; set; }
    }
}
