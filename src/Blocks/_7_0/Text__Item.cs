using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 点菜单明细
    /// </summary>
    public class Text点菜Item
    {
        /// <summary>
        /// 流水号
        /// </summary>
        [Length(10)]
        public Code 流水号 { get; set; }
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
        /// 时价（X价）
        /// </summary>
        [Length(8)]
        public decimal 时价价格 { get; set; }
        /// <summary>
        /// 套餐编号
        /// </summary>
        [Length(2)]
        public Code 套餐号 { get; set; }
        /// <summary>
        /// 明细编号
        /// </summary>
        [Length(2)]
        public Code 明细编号 { get; set; }
        /// <summary>
        /// 点菜时的套餐数量
        /// </summary>
        [Length(3)]
        public int 套餐数量 { get; set; }
        /// <summary>
        /// 手单号
        /// </summary>
        [Length(12)]
        public MixedCode 手单号 { get; set; }
        /// <summary>
        /// 服务员
        /// </summary>
        [Length(6)]
        public Code 服务员号 { get; set; }
        /// <summary>
        /// 技师
        /// </summary>
        [Length(6)]
        public Code 技师号 { get; set; }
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
