namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 菜品类别资料下载
    /// </summary>
    public class Bits菜品类别
    {
        /// <summary>
        /// 类别编号
        /// </summary>
        [BCDCode(2)]
        public Code 编号 { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        [GB2312(10)]
        public string 名称 { get; set; }

        /// <summary>
        /// 是否允许时价
        /// </summary>
        [Boolean]
        public bool 是否允许价格 { get; set; }
    }
}
