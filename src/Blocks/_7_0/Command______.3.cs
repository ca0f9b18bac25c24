/*
 * Describes a fixed-width text record with 编号, 名称 and 卡号, and gives it a readable string form for
 * display or logging.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_0 {
    public class Text技师 {
        /// <summary>
        /// 编号
        /// </summary>
        [Length(8)]
        public string 编号 { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Length(10)]
        public string 名称 { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        [Length(10)]
        public long 卡号 { get; set; }
        /// <summary>
        /// For example, 编号 "01", 名称 "A" and 卡号 5 give "餐台:01/A/5".
        /// </summary>
        public override string ToString() { return $"餐台:{this.编号}/{this.名称}/{this.卡号}"; }
    }
}
