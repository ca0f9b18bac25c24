using Migrant.BitsConverter;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 退菜命令对象。
    /// </summary>
    public class Bits退菜
    {
        /// <summary>
        /// 台号(1)
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 保留(2)
        /// </summary>
        [Ignore(4)]
        public object 保留 { get; set; }
        /// <summary>
        /// 人员编号(3)。
        /// </summary>
        [BCDCode(2)]
        public Code 人员编号 { get; set; }
        /// <summary>
        /// 批准人工号(4)。
        /// </summary>
        [BCDDigitals(4)]
        public Digitals 批准人工号 { get; set; }
        /// <summary>
        /// 批准人密码(5)。
        /// </summary>
        [BCDDigitals(4)]
        public Digitals 批准人密码 { get; set; }
        /// <summary>
        /// 明细项(6)。
        /// </summary>
        [DynamicArray(typeof(Bits退菜明细), 20)]
        public Bits退菜明细[] 明细项 { get; set; }
    }
}
