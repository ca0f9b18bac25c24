/*
 * Declares BitsResult按菜品勾挑下载, which holds two integer counts followed by an Items array of
 * BitsResult按菜品勾挑下载Item.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 按菜品勾挑下载
    /// </summary>
    public class BitsResult按菜品勾挑下载
    {
                #region UPDL
        [Integer(IntegerBtyes._2)]
        public int 总条数 { get; set; }
        [Integer(IntegerBtyes._2)]
        public int 查询基数 { get; set; }
        /// <summary>
        /// The DynamicArray attribute names the element type along with the number 45.
        /// </summary>
        [DynamicArray(typeof(BitsResult按菜品勾挑下载Item), 45)]
        public BitsResult按菜品勾挑下载Item[] Items { get; set; }
        #endregion
    }
}
