namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// Text record where the table number is the condition and the dish, quantity and serial number
    /// are the data; widths 4, 8, 6 and 10 make 28.
    /// </summary>
    public class Text催菜
    {
        #region 条件

        /// <summary>
        /// 台号
        /// </summary>
        [Length(4)]
        public Code 台号 { get; set; }

        #endregion

        #region 数据

        /// <summary>
        /// 菜品号
        /// </summary>
        [Length(8)]
        public Code 菜品号 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }


        /// <summary>
        /// 流水号
        /// </summary>
        [Length(10)]
        public Code 流水号 { get; set; }

   
        #endregion
    }
}
