using Migrant.BitsConverter.Converters;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._5_0_0_5
{
    /// <summary>
    /// 非客房报修地点对象。
    /// </summary>
    public class Text非客房报修地点
    {
        /// <summary>
        /// 编号(1)。
        /// </summary>
        [Length(5)]
        public string 编号 { get; set; }
        /// <summary>
        /// 名称(2)。
        /// </summary>
        [Length(40)]
        public string 名称 { get; set; }
        /// <summary>
        /// 助记码(3)。
        /// </summary>
        [Length(20)]
        public MnemonicCode 助记码 { get; set; }
    }
}
