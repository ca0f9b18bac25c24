/*
 * Text record pairing 手牌号 with a one-width 地点类型 flag and 地点编号.
 */
namespace Migrant.Blocks._7_1_0_1 {
    public class Text手牌和地点 {
        [Length(8)]
        public string 手牌号 { get; set; }
        [Length(1)]
        public bool 地点类型 { get; set; }
        [Length(8)]
        public string 地点编号 { get; set; }
    }
}
