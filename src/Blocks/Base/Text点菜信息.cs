namespace Migrant.Blocks.Base
{
    public class Text点菜信息
    {
        /// <summary>
        /// 流水号
        /// </summary>
        [Length(10)]
        public Code 流水号 { get; set; }

        /// <summary>
        /// 菜号
        /// </summary>
        [Length(14)]
        public Hint 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
    }
}
