/*
 * Text record: a UID of width 10 followed by a room number of width 5.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text客房信息
    {
        [Length(10)]
        public Code UID { get; set; }
        [Length(5)]
        public string 房号 { get; set; }
    }
}
