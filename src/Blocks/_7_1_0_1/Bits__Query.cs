/*
 * A query by 包房号 (8-byte GB2312) with a one-byte page number.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits包房Query
    {
        [GB2312(8)]
        public string 包房号 { get; set; }
        /// <summary>
        /// 页码，从1开始
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 查询页码 { get; set; }
    }
}
