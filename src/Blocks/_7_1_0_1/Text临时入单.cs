/*
 * Text record of a temporary order entry: 手牌号, location type and number, item number, serial
 * number, name, quantity, price, slip number, two server codes, five technician codes and a 赠送
 * flag.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text临时入单
    {
        [Length(8)]
        public string 手牌号 { get; set; }
        /// <summary>
        /// The bool fields here, 地点类型 and 赠送, each take a width of 1.
        /// </summary>
        [Length(1)]
        public bool 地点类型 { get; set; }
        [Length(8)]
        public string 地点编号 { get; set; }
        [Length(8)]
        public Code 项目编号 { get; set; }
        [Length(10)]
        public Code 流水号 { get; set; }
        [Length(14)]
        public string 名称 { get; set; }
        [Length(6)]
        public decimal 数量 { get; set; }
        /// <summary>
        /// 价格 is 7 wide, one more than 数量.
        /// </summary>
        [Length(7)]
        public decimal 价格 { get; set; }
        [Length(12)]
        public string 手单号 { get; set; }
        [Length(8)]
        public string 服务员编号1 { get; set; }
        [Length(8)]
        public string 服务员编号2 { get; set; }
        [Length(8)]
        public string 技师编号1 { get; set; }
        [Length(8)]
        public string 技师编号2 { get; set; }
        [Length(8)]
        public string 技师编号3 { get; set; }
        [Length(8)]
        public string 技师编号4 { get; set; }
        [Length(8)]
        public string 技师编号5 { get; set; }
        [Length(1)]
        public bool 赠送 { get; set; }
    }
}
