/*
 * Text record with a single Length(4) Code field, 技师项目类别编号.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text技师查询
    {
        /// <summary>
        /// 类别编号
        /// </summary>
        [Length(4)]
        public Code 技师项目类别编号 { get; set; }

    }
}
