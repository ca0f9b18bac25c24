/*
 * BitsResult已点菜品菜类查询 lays out a query result: two two-byte integer counts, then a dynamic array of
 * up to 36 items.
 */
namespace Migrant.Blocks._3_2
{
    public class BitsResult已点菜品菜类查询 
    {
        [Integer( IntegerBtyes._2 )]
        public int 总条数 { get; set; }

        [Integer( IntegerBtyes._2 )]
        public int 查询基数 { get; set; }

        [DynamicArray( typeof( BitsResult已点菜品菜类查询Item ), 36 )]
        public BitsResult已点菜品菜类查询Item[] Items { get; set; }
    }
}
