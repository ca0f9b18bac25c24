using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// 7.1
    /// </summary>
    public class Text上钟 
    {
        #region 文本部分

        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public string 技师编号 { get; set; }
        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public string 手牌号 { get; set; }
        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public string 地点编号 { get; set; }
        /// <summary>
        /// 固定长度：4
        /// </summary>
	    [Length(4)]
        public Code 项目编号 { get; set; }
        /// <summary>
        /// 固定长度：6
        /// </summary>
	    [Length(6)]
        public decimal 数量 { get; set; }


        #endregion
    }
}
