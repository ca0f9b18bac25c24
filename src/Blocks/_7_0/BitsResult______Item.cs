/*
 * Declares BitsResult重量确认下载Item, an attribute-tagged property block with no methods, like the
 * other blocks here.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 重量确认下载项
    /// </summary>
    public class BitsResult重量确认下载Item
    {
                #region UPDL
        [BCDCode(5)]
        public Code 菜品流水号 { get; set; }
        /// <summary>
        /// 菜品号 is a plain string under GB2312(8), while the other blocks type 菜品号 as Code or
        /// MixedCode.
        /// </summary>
        [GB2312(8)]
        public string 菜品号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 辅助数量 { get; set; }
        [BCDCode(2)]
        public Code 备注1 { get; set; }
        [BCDCode(2)]
        public Code 备注2 { get; set; }
        /// <summary>
        /// 备注3 is typed Or&lt;Code, string&gt;, matching its BCDCodeOrGB2312 attribute.
        /// </summary>
        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注3 { get; set; }
        [IntegerEnum(IntegerBtyes._1, typeof(Migrant.Blocks._3_0.Enum起菜标记))]
        public Migrant.Blocks._3_0.Enum起菜标记 起菜标记 { get; set; }
        [Boolean]
        public bool 赠送标记 { get; set; }
        #endregion
    }
}
