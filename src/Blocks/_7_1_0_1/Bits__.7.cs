/*
 * Byte-block layout of a technician reference, stored as an 8-byte GB2312 text field.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits技师
    {
        [GB2312(8)]
        public string 技师编号 { get; set; }
    }
}
