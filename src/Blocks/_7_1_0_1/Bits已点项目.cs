/*
 * Binary record of an ordered item: its number or name, serial number, quantity, slip number, two
 * server codes and five technician codes, then 项目标识.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits已点项目
    {
        /// <summary>
        /// The 14-byte field reads as a code only when every byte passes the BCD check; otherwise
        /// it reads as GB2312 text.
        /// </summary>
        [BCDCodeOrGB2312(14)]
        public Or<Code, string> 项目编号或名称 { get; set; }
        [BCDCode(5)]
        public Code 流水号 { get; set; }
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
        /// The enum is stored as its integer value in one byte.
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(项目标识))]
        public 项目标识 项目标识 { get; set; }
    }
}
