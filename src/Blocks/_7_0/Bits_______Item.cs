namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 按菜品勾挑上传的条目
    /// </summary>
    public class Bits按菜品勾挑上传Item
    {
        /// <summary>
        /// 5
        /// </summary>
        [BCDCode(5)]
        public Code 流水号 { get; set; }
        /// <summary>
        /// 14
        /// </summary>
        [GB2312WithLatinAndDigital(14)]
        public MixedCode 菜品号 { get; set; }
        /// <summary>
        /// 3.1.2
        /// </summary>
        [DecimalAttribute(3, 1, 2)]
        public decimal 数量 { get; set; }
    }
}
