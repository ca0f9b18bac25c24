namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// Widths add up to 65 (10+8+6+6+4+4+1+24+1+1). Each flag takes one character. 数量 and 辅助数量 must
    /// each fit in 6 characters including any decimal point.
    /// </summary>
    public class Text重量确认下载Item
    {
        /// <summary>
        /// 菜品流水号
        /// </summary>
        [Length(10)]
        public Code 菜品流水号 { get; set; }

        /// <summary>
        /// 菜品号
        /// </summary>
        [Length(8)]
        public Code 菜品号 { get; set; }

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

        /// <summary>
        /// 备注1
        /// </summary>
        [Length(4)]
        public Code 备注1 { get; set; }

        /// <summary>
        /// 备注2
        /// </summary>
        [Length(4)]
        public Code 备注2 { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }

        /// <summary>
        /// 备注3
        /// </summary>
        [Length(24)]
        public Hint 备注3 { get; set; }

        /// <summary>
        /// 起菜标记
        /// </summary>
        [Length(1)]
        public Enum起菜标记 起菜标记 { get; set; }

        /// <summary>
        /// 赠送标记
        /// </summary>
        [Length(1)]
        public bool 赠送标记 { get; set; }
    }
}
