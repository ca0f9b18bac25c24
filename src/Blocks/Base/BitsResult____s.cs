namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 45/2/2+2+N
    /// 一次能显示的状态菜品数 = 45/2 = 22
    /// 返回的Items为[起始索引, 起始索引+1+22)
    /// 若查询结果的条数大于 起始索引+1+22, 则未显示完，需要继续查询
    /// 右边距离为 起始索引+22 < 总条数
    /// 左边距离 起始索引 > 0
    /// </summary>
    public class BitsResult状态菜品s
    {
        [Integer(IntegerBtyes._2)]
        public int 总条数 { get; set; }
        /// <summary>
        /// Start index of this page; more rows remain while 查询基数 + 22 &lt; 总条数.
        /// </summary>
        [Integer(IntegerBtyes._2)]
        public int 查询基数 { get; set; }
        [DynamicArray(typeof(Bits状态菜品明细), 45)]
        public Bits状态菜品明细[] Items { get; set; }
    }
}
