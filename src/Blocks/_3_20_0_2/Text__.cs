using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_20_0_2
{
    /// <summary>
    /// 套菜
    /// </summary>
    public class Text套餐
    {
        /// <summary>
        /// 1-2
        /// </summary>
        [Length(2)]
        public Code 编号 { get; set; }
        /// <summary>
        /// 3-20
        /// </summary>
        [Length(20)]
        public string 名称 { get; set; }
        /// <summary>
        /// 23-8
        /// </summary>
        [Length(8)]
        public decimal 价格 { get; set; }
        /// <summary>
        /// 31-4
        /// </summary>
        [Length(4)]
        public Code 类别编号 { get; set; }
    }
}
