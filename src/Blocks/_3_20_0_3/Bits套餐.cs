namespace Migrant.Blocks._3_20_0_3
{
    /// <summary>
    /// 套餐(3.20.0.3)：3.20.0.2的套餐加转移标记。
    /// </summary>
    public class Bits套餐
    {
        /// <summary>
        /// Has no layout attribute; it is set and read only through SetTrueCode and GetTrueCode.
        /// </summary>
        private Code _trueCode;
        [BCDCode(2)]
        public Code 编号 { get; set; }
        [GB2312(20)]
        public string 名称 { get; set; }
        [Decimal(4, 2, 2)]
        public decimal 价格 { get; set; }
        [Integer(IntegerBtyes._2)]
        public int 明细数量 { get; set; }
        /// <summary>
        /// The detail codes fill twenty fixed 2-byte slots, 40 bytes in all.
        /// </summary>
        [BCDCode(2)]
        public Code 明细编号01 { get; set; }
        [BCDCode(2)]
        public Code 明细编号02 { get; set; }
        [BCDCode(2)]
        public Code 明细编号03 { get; set; }
        [BCDCode(2)]
        public Code 明细编号04 { get; set; }
        [BCDCode(2)]
        public Code 明细编号05 { get; set; }
        [BCDCode(2)]
        public Code 明细编号06 { get; set; }
        [BCDCode(2)]
        public Code 明细编号07 { get; set; }
        [BCDCode(2)]
        public Code 明细编号08 { get; set; }
        [BCDCode(2)]
        public Code 明细编号09 { get; set; }
        [BCDCode(2)]
        public Code 明细编号10 { get; set; }
        [BCDCode(2)]
        public Code 明细编号11 { get; set; }
        [BCDCode(2)]
        public Code 明细编号12 { get; set; }
        [BCDCode(2)]
        public Code 明细编号13 { get; set; }
        [BCDCode(2)]
        public Code 明细编号14 { get; set; }
        [BCDCode(2)]
        public Code 明细编号15 { get; set; }
        [BCDCode(2)]
        public Code 明细编号16 { get; set; }
        [BCDCode(2)]
        public Code 明细编号17 { get; set; }
        [BCDCode(2)]
        public Code 明细编号18 { get; set; }
        [BCDCode(2)]
        public Code 明细编号19 { get; set; }
        [BCDCode(2)]
        public Code 明细编号20 { get; set; }
        [BCDCode(2)]
        public Code 类别编号 { get; set; }
        /// <summary>
        /// 转移标记：可转移的明细的序号(从0起)，没有时为255。
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 转移标记 { get; set; }



        /// <summary>
        /// Stores a code with the record without changing any of the attributed properties.
        /// </summary>
        public void SetTrueCode(Code trueCode)
        {
            _trueCode = trueCode;
        }

        public Code GetTrueCode()
        {
            return _trueCode;
        }
    }
}
