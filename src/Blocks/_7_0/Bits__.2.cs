/*
 * Binary record with BCD 台号, 流水号 and 人员编号, then the approver's 工号 and 密码 as BCD digits, an
 * Ignore(31) reserved gap and a dynamic array of Bits退菜明细.
 */
using Migrant;

namespace Migrant.Blocks._7_0
{
    public class Bits退菜
    {
        [BCDCode(4)]
        public Code 台号 { get; set; }
        [BCDCode(4)]
        public Code 流水号 { get; set; }
        [BCDCode(2)]
        public Code 人员编号 { get; set; }
        [BCDDigitals(4)]
        public Digitals 批准人工号 { get; set; }
        [BCDDigitals(4)]
        public Digitals 批准人密码 { get; set; }
        [Ignore(31)]
        public object 保留 { get; set; }
        [DynamicArray(typeof(Bits退菜明细), 30)]
        public Bits退菜明细[] 明细项 { get; set; }
    }
}
