using Migrant;

namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 3.1
    /// </summary>
    public class Text菜品 
    {
        #region 文本部分

        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public Code 编号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 类别编号 { get; set; }
        /// <summary>
        /// 固定长度：20
        /// </summary>
	    [Length(20)]
        public string 名称 { get; set; }
        /// <summary>
        /// 固定长度：8.2
        /// </summary>
	    [Length(8)]
        public decimal 单价1 { get; set; }
        /// <summary>
        /// 固定长度：8.2
        /// </summary>
	    [Length(8)]
        public decimal 单价2 { get; set; }
        /// <summary>
        /// 固定长度：8.2
        /// </summary>
	    [Length(8)]
        public decimal 单价3 { get; set; }
        /// <summary>
        /// 固定长度：8.2
        /// </summary>
	    [Length(8)]
        public decimal 单价4 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public string 单位1 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public string 单位2 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public string 单位3 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public string 单位4 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public string 辅助单位 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public bool 启用辅助单位标记 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public bool 临时菜标记 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public bool 需要修改价格标记 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public bool 确认重量标记 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号1 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号2 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号3 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号4 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号5 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号6 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号7 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号8 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号9 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号10 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号11 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号12 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号13 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号14 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 做法编号15 { get; set; }
        /// <summary>
        /// 固定长度：10
        /// </summary>
	    [Length(10)]
        public MixedMnemonicCode 助记码 { get; set; }

        #endregion


        /// <summary>
        /// 获取菜品标记
        /// </summary>
        /// <returns>菜品标记</returns>
        public _3_0.Enum菜品标记 Get菜品标记()
        {
            // Builds a flag set from the four one-character mark fields. It starts from the
            // numeric value 0 rather than a named member, so when every mark is false the result
            // is exactly 0, whether or not the enum names that value.
            _3_0.Enum菜品标记 tag = (_3_0.Enum菜品标记)0;
            // Each true mark ORs in its own flag independently, so the order of these checks does
            // not change the result. For example, with 确认重量标记 and 临时菜标记 true and the others false,
            // the result is 确认重量 | 临时菜.
            if (确认重量标记) tag |= _3_0.Enum菜品标记.确认重量;
            if (临时菜标记) tag |= _3_0.Enum菜品标记.临时菜;
            // 启用辅助单位标记 maps to 有辅助单位. The flag name differs from the field name, so keep this
            // pairing intact when renaming either one.
            if (启用辅助单位标记) tag |= _3_0.Enum菜品标记.有辅助单位;
            // Only these four marks are mapped here; no other member of Enum菜品标记 is ever set by
            // this method.
            if (需要修改价格标记) tag |= _3_0.Enum菜品标记.需要修改价格;
            return tag;
        }
    }
}
