/*
 * Binary record holding a single 200-byte GB2312 content field.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Bits开机提示
    {
        [GB2312(200)]
        public string Content { get; set; }
    }
}
