/*
 * Layout of a paged query reply. It holds a one-byte total page count and a one-byte current page
 * number, up to five QueryResultItem entries, and a 1200-byte GB2312 text block.
 */
using Migrant.Blocks.Base;

namespace Migrant
{
    // 查询
    public class QueryResult
    {
        /// <summary>
        /// 满足查询条件的消费者总页数.
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 总页数 { get; set; }

        /// <summary>
        /// 当前数据所在的页的页数.
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 当前页数 { get; set; }

        /// <summary>
        /// 最多5项.
        /// </summary>
        [DynamicArray(typeof(QueryResultItem), 5)]
        public QueryResultItem[] PageIndex { get; set; }

        /// <summary>
        /// 1200+1字节
        /// </summary>
        [GB2312Text(1200)]
        public string Pages { get; set; }

        /// <summary>
        /// Short text form showing the page counts and the text block. PageIndex entries are not
        /// included.
        /// </summary>
        public override string ToString()
        {
            return string.Format("总页数:{0},当前页数:{1},内容1:{2}。", 总页数, 当前页数, Pages);
        }
    }
}
