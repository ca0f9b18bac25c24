namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 菜品引用对象。
    /// </summary>
    public class Bits菜品引用
    {
        /// <summary>
        /// 编号
        /// </summary>
        [BCDCode(4)]
        public Code 编号 { get; set; }
    }
}
