/*
 * Binary result: two 2-byte integers, 总条数 and 查询基数, followed by a dynamic array of
 * BitsResult重量确认下载Item.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 重量确认下载
    /// </summary>
    public class BitsResult重量确认下载
    {
        [Integer(IntegerBtyes._2)]
        public int 总条数 { get; set; }
        [Integer(IntegerBtyes._2)]
        public int 查询基数 { get; set; }
        [DynamicArray(typeof(BitsResult重量确认下载Item), 36)]
        public BitsResult重量确认下载Item[] Items { get; set; }
    }
}
