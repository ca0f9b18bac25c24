/*
 * Holds one ordered-dish line as thirteen values, each in a private field behind a get/set
 * property with no checks, and each property tagged with a Length attribute. Identifiers use Code,
 * except 手单号, which uses MixedCode. 数量, 辅助数量 and 时价价格 are decimal, 套餐数量 is int, 起菜标记 is an
 * Enum起菜标记 and 赠送标记 is a bool.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_8_0_1
{
    /// <summary>
    /// 点菜单明细
    /// </summary>
    public class Text点菜Item
    {
        private Code _流水号;
        private Code _菜品号;
        private decimal _数量;
        private decimal _辅助数量;
        private Code _套餐号;
        private Code _明细编号;
        private decimal _时价价格;
        private int _套餐数量;
        private MixedCode _手单号;
        private Code _服务员号;
        private Code _技师号;
        private Enum起菜标记 _起菜标记;
        private bool _赠送标记;

        /// <summary>
        /// 流水号
        /// </summary>
        [Length(10)]
        public Code 流水号
        {
            get { return this._流水号; }
            set { this._流水号 = value; }
        }

        /// <summary>
        /// 菜品号
        /// </summary>
        [Length(8)]
        public Code 菜品号
        {
            get { return this._菜品号; }
            set { this._菜品号 = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [Length(6)]
        public decimal 数量
        {
            get { return this._数量; }
            set { this._数量 = value; }
        }

        /// <summary>
        /// 辅助数量
        /// </summary>
        [Length(6)]
        public decimal 辅助数量
        {
            get { return this._辅助数量; }
            set { this._辅助数量 = value; }
        }

        /// <summary>
        /// 时价（X价）
        /// </summary>
        [Length(8)]
        public decimal 时价价格
        {
            get { return this._时价价格; }
            set { this._时价价格 = value; }
        }

        /// <summary>
        /// 套餐编号
        /// </summary>
        [Length(2)]
        public Code 套餐号
        {
            // It has the same two-character width that Download套餐明细 requires of a 套餐号.
            get { return this._套餐号; }
            set { this._套餐号 = value; }
        }

        /// <summary>
        /// 明细编号
        /// </summary>
        [Length(2)]
        public Code 明细编号
        {
            // It has the same two-character width as the 套餐菜组号 half of the four-character detail
            // code built in Download套餐明细.Convert.
            get { return this._明细编号; }
            set { this._明细编号 = value; }
        }

        /// <summary>
        /// 点菜时的套餐数量
        /// </summary>
        [Length(3)]
        public int 套餐数量
        {
            // Unlike the decimal quantities 数量 and 辅助数量, the package count is a whole number.
            get { return this._套餐数量; }
            set { this._套餐数量 = value; }
        }

        /// <summary>
        /// 手单号
        /// </summary>
        [Length(12)]
        public MixedCode 手单号
        {
            // MixedCode rather than Code, with Length(12), the widest field in this record.
            get { return this._手单号; }
            set { this._手单号 = value; }
        }

        /// <summary>
        /// 服务员
        /// </summary>
        [Length(6)]
        public Code 服务员号
        {
            get { return this._服务员号; }
            set { this._服务员号 = value; }
        }

        /// <summary>
        /// 技师
        /// </summary>
        [Length(6)]
        public Code 技师号
        {
            get { return this._技师号; }
            set { this._技师号 = value; }
        }

        /// <summary>
        /// 起菜标记
        /// </summary>
        [Length(1)]
        public Enum起菜标记 起菜标记
        {
            get { return this._起菜标记; }
            set { this._起菜标记 = value; }
        }

        /// <summary>
        /// 赠送标记
        /// </summary>
        [Length(1)]
        public bool 赠送标记
        {
            // A bool given Length(1), like the Enum起菜标记 above it.
            get { return this._赠送标记; }
            set { this._赠送标记 = value; }
        }
    }
}
