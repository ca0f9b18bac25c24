/*
 * Binary 入单 record. Its attributes set each field's encoding: GB2312 strings for 手牌号 and 地点编号, a
 * boolean 地点类型, a BCD 流水号 and a dynamic array of 入单明细 lines.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    /*入单*/
    public class Bits入单
    {
        [GB2312(8)]
        public string 手牌号
        {
            get;
            set;
        }

        [BooleanAttribute]
        public bool 地点类型
        {
            get;
            set;
        }

        [GB2312(8)]
        public string 地点编号
        {
            get;
            set;
        }

        [BCDCode(4)]
        public Code 流水号
        {
            get;
            set;
        }

        [DynamicArray(typeof(Bits入单明细), 18)]
        public Bits入单明细[] 明细项
        {
            get;
            set;
        }
    }
}
