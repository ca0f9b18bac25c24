using Migrant;

namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 3.2
    /// </summary>
    public class Text退菜Header 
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
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public Digitals 批准人工号 { get; set; }
        /// <summary>
        /// 固定长度：8
        /// </summary>
	    [Length(8)]
        public Digitals 批准人密码 { get; set; }

        #endregion
    }
}
