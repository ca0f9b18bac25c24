using Migrant;

namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// 3.12
    /// </summary>
    public class Text点菜Header 
    {
        #region 文本部分

        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 人员编号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 备注1 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 备注2 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public bool 标记 { get; set; }
        /// <summary>
        /// 固定长度：24
        /// </summary>
        [Length(24)]
        public Hint 备注3 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public _3_0.Enum起菜标记 起菜标记 { get; set; }
        /// <summary>
        /// 固定长度：1
        /// </summary>
	    [Length(1)]
        public bool 套餐标记 { get; set; }
        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public decimal 价格 { get; set; }
        /// <summary>
        /// 固定长度：2
        /// </summary>
	    [Length(2)]
        public int 客人数量 { get; set; }


        #endregion
    }
}
