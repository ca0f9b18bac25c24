/*
 * Holds a 餐台 record as fixed-width text: a 4-character 编号, a 10-character 名称 and a 10-character
 * 卡号.
 */
namespace Migrant.Blocks._7_0
{
    /// <summary>
    /// 餐台
    /// </summary>
    public class Text餐台
    {
        [Length(4)]
        public Code 编号 { get; set; }
        [Length(10)]
        public string 名称 { get; set; }
        /// <summary>
        /// 在包房中为手牌卡号
        /// </summary>
        [Length(10)]
        public long 卡号 { get; set; }
        /// <summary>
        /// Joins the three fields with slashes after a 餐台: prefix.
        /// </summary>
        public override string ToString()
        {
            return string.Format("餐台:{0}/{1}/{2}", 编号, 名称, 卡号);
        }
    }
}
