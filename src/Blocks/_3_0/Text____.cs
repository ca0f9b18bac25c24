/*
 * Fixed-length text record with twelve fields whose Length attributes give each field's width; the
 * widths add up to 84 per record.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Text点临时菜
    {
        [Length(4)]
        public Code 台号 { get; set; }
        [Length(8)]
        public Code 菜品号 { get; set; }
        [Length(14)]
        public string 名称 { get; set; }
        [Length(4)]
        public Code 人员编号 { get; set; }
        [Length(6)]
        public decimal 数量 { get; set; }
        [Length(7)]
        public decimal 单价 { get; set; }
        [Length(4)]
        public string 单位 { get; set; }
        /// <summary>
        /// Each flag here, 标记 and 赠送标记, is a bool held in a Length(1) field.
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }
        /// <summary>
        /// 备注 is typed as Hint rather than string, so its 24-wide field is read through that type.
        /// </summary>
        [Length(24)]
        public Hint 备注 { get; set; }
        [Length(1)]
        public Enum起菜标记 起菜标记 { get; set; }
        [Length(1)]
        public bool 赠送标记 { get; set; }
        [Length(10)]
        public Code 流水号 { get; set; }
    }
}
