/*
 * Text record with a single Length(8) string field, 技师编号.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text技师
    {
        /// <summary>
        /// 技师编号
        /// </summary>
        [Length(8)]
        public string 技师编号 { get; set; }
    }
}
