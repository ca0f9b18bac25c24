/*
 * Text临时态 pairs a one-wide 编号 with a 20-wide 描述 text field.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text临时态
    {
        [Length( 1 )]
        public string 编号 { get; set; }

        [Length( 20 )]
        public string 描述 { get; set; }
    }
}
