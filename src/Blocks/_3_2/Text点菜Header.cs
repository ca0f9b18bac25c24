namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 点菜单头(3.2)：起菜标记为3.2的起菜标记。
    /// </summary>
    public class Text点菜Header
    {
        /// <summary>
        /// 台号
        /// </summary>
        [Length(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 人员编号
        /// </summary>
        [Length(4)]
        public Code 人员编号 { get; set; }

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
        /// 套餐标记
        /// </summary>
        [Length(1)]
        public bool 套餐标记 { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [Length(8)]
        public decimal 价格 { get; set; }
    }
}
