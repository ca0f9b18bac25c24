namespace Migrant.Blocks.Base
{
    /// <summary>
    /// Two table numbers, each a 4-digit BCD field, in declaration order.
    /// </summary>
    public class BitsTwoTable
    {
        /// <summary>
        /// 台号1
        /// </summary>
        [BCDCode(4)]
        public Code 台号1 { get; set; }

        /// <summary>
        /// 台号2
        /// </summary>
        [BCDCode(4)]
        public Code 台号2 { get; set; }
    }

    /// <summary>
    /// Table number followed by the page number, which is written as a one-byte integer.
    /// </summary>
    public class BitsTableQueryWithByte
    {
        /// <summary>
        /// 台号
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 查询页码
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 查询页码 { get; set; }
    }
}
