/*
 * Text row for 查房开始 holding one 内容编号 code 4 characters long.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text查房开始Item
    {
        [Length(4)]
        public Code 内容编号
        {
            get;
            set;
        }
    }
}
