namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 已点菜品菜类查询结果中的一项。
    /// </summary>
    public class BitsResult已点菜品菜类查询Item
    {
        /// <summary>
        /// 菜类编号
        /// </summary>
        [BCDCode(2)]
        public Code 菜类编号 { get; set; }
    }
}
