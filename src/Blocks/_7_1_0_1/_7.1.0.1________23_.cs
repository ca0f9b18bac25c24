/*
 * Binary 查房信息 record: a BCD 编号 and a GB2312 名称 of 20.
 */
namespace Migrant.Blocks._7_1_0_1 {
    public class Bits查房信息 {
        [BCDCode(2)]
        public Code 编号 { get; set; }
        [GB2312(20)]
        public string 名称 { get; set; }
    }
}
