namespace Migrant.Blocks._3_16_0_1
{
    /// <summary>
    /// 点菜单明细(3.16.0.1)：3.3.0.2的明细加备注3、备注4，编码或文本的备注为备注5。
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
        /// 时价价格
        /// </summary>
        [Length(8)]
        public decimal 时价价格 { get; set; }

        /// <summary>
        /// 套餐号
        /// </summary>
        [Length(6)]
        public Code 套餐号 { get; set; }

        /// <summary>
        /// 明细编号
        /// </summary>
        [Length(2)]
        public Code 明细编号 { get; set; }

        /// <summary>
        /// 套餐数量
        /// </summary>
        [Length(3)]
        public int 套餐数量 { get; set; }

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
        /// 备注3
        /// </summary>
        [Length(4)]
        public Code 备注3 { get; set; }

        /// <summary>
        /// 备注4
        /// </summary>
        [Length(4)]
        public Code 备注4 { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }

        /// <summary>
        /// 备注5
        /// </summary>
        [Length(24)]
        public Hint 备注5 { get; set; }

        /// <summary>
        /// 起菜标记
        /// </summary>
        [Length(1)]
        public _3_2.Enum起菜标记 起菜标记 { get; set; }

        /// <summary>
        /// 赠送标记
        /// </summary>
        [Length(1)]
        public bool 赠送标记 { get; set; }

        /// <summary>
        /// 价格标记
        /// </summary>
        [Length(1)]
        public _3_1.价格标记 价格标记 { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        [Length(14)]
        public string 菜品名称 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [Length(4)]
        public string 单位 { get; set; }
    }
}
