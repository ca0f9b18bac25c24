
namespace Migrant.Blocks._7_0 {
    /// <summary>
    /// 数量 and 辅助数量 each get six characters, as long as 999.99. 菜品号 is a MixedCode.
    /// </summary>
    public class Text重量确认上传Item {
        /// <summary>
        /// 菜品流水号
        /// </summary>
        [Length(10)]
        public Code 菜品流水号 { get; set; }
        /// <summary>
        /// 菜品号
        /// </summary>
        [Length(8)]
        public MixedCode 菜品号 { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 辅助数量
        /// </summary>
        [Length(6)]
        public decimal 辅助数量 { get; set; }
    }
}
