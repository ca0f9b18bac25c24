/*
 * Describes an upload record made of two GB2312 size-8 strings around one Boolean. These are
 * followed by 明细项, a DynamicArray of Bits退单上传Item whose attribute carries the argument 100.
 */
using System;
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits退单上传
    {
        [GB2312(8)]
        public string 手牌号
        {
            get;
            set;
        }

        [Boolean]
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

        [DynamicArray(typeof(Bits退单上传Item), 100)]
        public Bits退单上传Item[] 明细项
        {
            get;
            set;
        }
    }
}
