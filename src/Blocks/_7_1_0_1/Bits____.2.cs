/*
 * Binary record of one order line. It holds a BCD 项目编号, a Decimal(3, 1, 2) 数量, GB2312 text for 手单号
 * and seven staff codes, and a one-width integer read as 项目标识.
 */
using Migrant;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits入单明细
    {
        [BCDCode(4)]
        public Code 项目编号 { get; set; }
        [Decimal(3, 1, 2)]
        public decimal 数量 { get; set; }
        [GB2312(12)]
        public string 手单号 { get; set; }
        [GB2312(8)]
        public string 服务员编号1 { get; set; }
        [GB2312(8)]
        public string 服务员编号2 { get; set; }
        [GB2312(8)]
        public string 技师编号1 { get; set; }
        [GB2312(8)]
        public string 技师编号2 { get; set; }
        [GB2312(8)]
        public string 技师编号3 { get; set; }
        [GB2312(8)]
        public string 技师编号4 { get; set; }
        [GB2312(8)]
        public string 技师编号5 { get; set; }
        /// <summary>
        /// 项目类型 is stored as an IntegerBtyes._1 integer and surfaces as the 项目标识 enum value.
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(项目标识))]
        public 项目标识 项目类型 { get; set; }
    }
}
