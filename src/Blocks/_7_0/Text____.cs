/*
 * Describes a 临时菜 order line as one fixed-width text record. The Length attributes total 84
 * characters and run end to end with the position comments: 台号 1-4, 菜品号 5-12, 名称 13-26, and so on
 * through 流水号 75-84. Changing any width therefore shifts every later field. 菜品号 is a MixedCode
 * here, and 起菜标记 uses the _3_0 enum imported above.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_0
{
    public class Text点临时菜
    {
        /// <summary>
        /// 1-4
        /// </summary>
        [Length(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 5-8
        /// </summary>
        [Length(8)]
        public MixedCode 菜品号 { get; set; }
        /// <summary>
        /// 13-14
        /// </summary>
        [Length(14)]
        public string 名称 { get; set; }
        /// <summary>
        /// 27-4
        /// </summary>
        [Length(4)]
        public Code 人员编号 { get; set; }
        /// <summary>
        /// 31-6
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 37-7
        /// </summary>
        [Length(7)]
        public decimal 单价 { get; set; }
        /// <summary>
        /// 44-4
        /// </summary>
        [Length(4)]
        public string 单位 { get; set; }
        /// <summary>
        /// 48-1
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }
        /// <summary>
        /// 49-24
        /// </summary>
        [Length(24)]
        public Hint 备注 { get; set; }
        /// <summary>
        /// 73-1
        /// </summary>
        [Length(1)]
        public Enum起菜标记 起菜标记 { get; set; }
        /// <summary>
        /// 74-1
        /// </summary>
        [Length(1)]
        public bool 赠送标记 { get; set; }
        /// <summary>
        /// 75-10
        /// </summary>
        [Length(10)]
        public Code 流水号 { get; set; }
    }
}
