/*
 * Describes a paged result of 菜品 records: two fields marked as two-byte integers, then a dynamic
 * array of 菜品明细 items.
 */
namespace Migrant.Blocks.Base
{
    public class BitsResult菜品s
    {
        [Integer(IntegerBtyes._2)]
        public int 总条数
        {
            get;
            set;
        }

        [Integer(IntegerBtyes._2)]
        public int 查询基数
        {
            get;
            set;
        }

        [DynamicArray(typeof(Bits菜品明细), 45)]
        public Bits菜品明细[] Items
        {
            get;
            set;
        }
    }
}
