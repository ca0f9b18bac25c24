/*
 * Binary record: a 4-byte BCD table code followed by a dynamic array of Bits菜品明细.
 */
namespace Migrant.Blocks.Base
{
    public class Bits菜品s
    {
        /// <summary>
        /// 台号
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 菜品明细
        /// </summary>
        [DynamicArray(typeof(Bits菜品明细), 45)]
        public Bits菜品明细[] Items { get; set; }
    }
}
