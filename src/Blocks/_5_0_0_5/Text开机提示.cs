/*
 * Text record carrying a single content field of length 200.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text开机提示
    {
        [Length(200)]
        public string Content { get; set; }
    }
}
