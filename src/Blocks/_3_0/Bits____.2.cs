/*
 * Record of eleven properties whose attributes declare each field's encoding: BCD codes, GB2312
 * text, decimals, an IntegerBtyes._1 enum and a boolean.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits点临时菜
    {
        [BCDCode(4)]
        public Code 台号 { get; set; }
        [BCDCode(4)]
        public Code 流水号 { get; set; }
        [BCDCode(2)]
        public Code 人员编号 { get; set; }
        [BCDCode(4)]
        public Code 菜品号 { get; set; }
        [GB2312(14)]
        public string 名称 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 单价 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        [GB2312(4)]
        public string 单位 { get; set; }
        /// <summary>
        /// 备注 holds either a Code or a string, as its BCDCodeOrGB2312 attribute allows.
        /// </summary>
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注 { get; set; }
        [IntegerEnum(IntegerBtyes._1, typeof(Enum起菜标记))]
        public Enum起菜标记 起菜标记 { get; set; }
        [Boolean]
        public bool 赠送标记 { get; set; }
    }
}
