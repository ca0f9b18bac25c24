/*
 * Text record for setting a room's 临时态: UID, 工号, 房号, a one-character 临时态代码 and a 备注.
 */
namespace Migrant.Blocks._5_0_0_5 {
    public class Text设置临时态 {
        [Length(10)]
        public Code UID { get; set; }
        [Length(4)]
        public Code 工号 { get; set; }
        [Length(5)]
        public string 房号 { get; set; }
        [Length(1)]
        public string 临时态代码 { get; set; }
        [Length(60)]
        public string 备注 { get; set; }
    }
}
