using Migrant.Blocks._3_1;

namespace Migrant.Blocks._3_3_0_2
{
    /// <summary>
    /// Dish line for this format version. Compared with _3_0.Text点菜Item, it widens 套餐号 to 6
    /// characters and adds 价格标记, 菜品名称 and 单位 at the end. 起菜标记 uses the _3_2 enum. 单位 is 4 wide and
    /// holds one of two things: a unit ending in one of the listed type letters, or a two-character
    /// custom unit.
    /// </summary>
    public class Text点菜Item
    {
        //文本格式，使用","格开不同的属性；后面为数值的均为固定长度，位数不够则用'0'前补，左对齐，直接丢弃超出的部分，
        //本质上为字符串形式。
        //支持空菜品项目，即只有和"，"的菜品项
        [Length(10)]
        public Code 流水号 { get; set; }
        /// <summary>
        /// 4-#当为4时，将部门分成4个单字符分表保存，用#来连接 3-10
        /// </summary>
        [Length(8)]
        public Code 菜品号 { get; set; }
        /// <summary>
        /// 123.45 3-6
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 123.45 12-6
        /// </summary>
        [Length(6)]
        public decimal 辅助数量 { get; set; }
        /// <summary>
        /// 123.4567 18-8
        /// </summary>
        [Length(8)]
        public decimal 时价价格 { get; set; }
        /// <summary>
        /// 26-6
        /// </summary>
        [Length(6)]
        public Code 套餐号 { get; set; }
        /// <summary>
        /// 28-2
        /// </summary>
        [Length(2)]
        public Code 明细编号 { get; set; }
        /// <summary>
        /// 12 30-3
        /// </summary>
        [Length(3)]
        public int 套餐数量 { get; set; }
        /// <summary>
        /// 5034,1101,1301,4/7/9/12(BCD) 33-4
        /// </summary>
        [Length(4)]
        public Code 备注1 { get; set; }
        /// <summary>
        /// 5034,1101,1301,4/7/9/12(BCD) 37-4
        /// </summary>
        [Length(4)]
        public Code 备注2 { get; set; }
        /// <summary>
        /// 1.备注1和备注2连接符 2.变价菜折扣标记 41-1
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }
        /// <summary>
        /// 42-24
        /// </summary>
        [Length(24)]
        public Hint 备注3 { get; set; }
        /// <summary>
        /// 67-1
        /// </summary>
        [Length(1)]
        public _3_2.Enum起菜标记 起菜标记 { get; set; }
        /// <summary>
        /// 是否赠送菜?0正常价格，1赠送菜
        /// </summary>
        [Length(1)]
        public bool 赠送标记 { get; set; }
        /// <summary>
        /// 0正1重
        /// </summary>
        [Length(1)]
        public 价格标记 价格标记 { get; set; }
        /// <summary>
        /// 全类型的名称
        /// </summary>
        [Length(14)]
        public string 菜品名称 { get; set; }
        /// <summary>
        /// 最后一位为类型，可选值：F固定数量计价，I数量计时，Q不定数量计时
        ///                          T时计价，D数量并计时，P时价计价，V变价菜计价，
        ///                          Y分钟计价，A收编类 
        ///                          M小时 
        ///                          S时间
        /// 或为自定义的两字长的多计量单位
        /// </summary>
        [Length(4)]
        public string 单位 { get; set; }
    }
}
