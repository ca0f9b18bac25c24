namespace Migrant.Blocks.Base
{
    /// <summary>
    /// Field widths come from the Length attributes: 4 for 编号 and 10 for 名称.
    /// </summary>
    public class Text信息_1_5
    {
        /// <summary>
        /// 信息编号
        /// </summary>
        [Length(4)]
        public Code 编号 { get; set; }

        /// <summary>
        /// 信息名称
        /// </summary>
        [Length(10)]
        public string 名称 { get; set; }
    }
}
