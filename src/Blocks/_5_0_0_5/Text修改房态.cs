/*
 * Text record of UID, 工号, room number and status code, with widths 10, 4, 5 and 1.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text修改房态
    {
        [Length(10)]
        public Code UID { get; set; }
        [Length(4)]
        public Code 工号 { get; set; }
        [Length(5)]
        public string 房号 { get; set; }
        [Length(1)]
        public string 房态代码 { get; set; }
    }
}
