/*
 * Bits点菜明细 declares the binary layout of an order detail line, where each property's attribute
 * picks its converter and size. It holds BCD codes, three decimal fields with DecimalAttribute(3,
 * 1, 2), one-byte integers and enums, and a boolean. 备注3 holds either a Code or a string, stored
 * through BCDCodeOrGB2312(24).
 */
using Migrant.Blocks._3_0 ;
namespace Migrant.Blocks._3_1
{
    public class Bits点菜明细 
    {
        [BCDCode( 4 )]
        public Code 菜品号 { get; set; }

        [DecimalAttribute(3, 1, 2)]
        public decimal 数量 { get; set; }

        [DecimalAttribute(3, 1, 2)]
        public decimal 辅助数量 { get; set; }

        [DecimalAttribute(3, 1, 2)]
        public decimal 时价价格 { get; set; }

        [BCDCode(1)]
        public Code 明细编号 { get; set; }

        [Integer(IntegerBtyes._1)]
        public int 套餐数量 { get; set; }

        [BCDCode(2)]
        public Code 备注1 { get; set; }

        [BCDCode(2)]
        public Code 备注2 { get; set; }

        [BCDCodeOrGB2312(24)]
        public Or<Code, string> 备注3 { get; set; }

        [BCDCode(3)]
        public Code 套餐号 { get; set; }

        [IntegerEnum(IntegerBtyes._1, typeof(Blocks._3_0.Enum起菜标记))]
        public Blocks._3_0.Enum起菜标记 起菜标记 { get; set; }

        [BooleanAttribute]
        public bool 赠送标记 { get; set; }

        [IntegerEnum(IntegerBtyes._1, typeof(价格标记))]
        public 价格标记 价格标记 { get; set; }
    }
}
