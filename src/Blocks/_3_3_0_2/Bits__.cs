using System;
using Migrant;

using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_3_0_2
{
    /// <summary>
    /// 3.3.0.2
    /// </summary>
    public class Bits点菜 
    {
        #region 长部分

        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDCode(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [BCDCode(4)]
        public Code 流水号 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [BCDCode(2)]
        public Code 人员编号 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [BCDCode(2)]
        public Code 备注1 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [BCDCode(2)]
        public Code 备注2 { get; set; }
        /// <summary>
        /// 固定长度：24
        /// </summary>
	    [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注3 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [IntegerEnum(IntegerBtyes._1, typeof(_3_2.Enum起菜标记))]
        public _3_2.Enum起菜标记 起菜标记 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Boolean]
        public bool 套餐标记 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Decimal(3, 1, 2)]
        public decimal 价格 { get; set; }
        /// <summary>
        /// 固定长度：6
        /// </summary>
	    [Ignore(6)]
        public object 保留 { get; set; }
        /// <summary>
        /// 固定长度：20
        /// </summary>
	    [DynamicArray(typeof(Bits点菜明细), 20)]
        public Bits点菜明细[] 明细项 { get; set; }

        #endregion
    }
}
