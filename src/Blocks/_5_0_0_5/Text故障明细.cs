/*
 * Text record: a number of length 4, then a name of length 40.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text故障明细
    {
        [Length(4)]
        public string 编号 { get; set; }

        [Length(40)]
        public string 名称 { get; set; }
    }
}
