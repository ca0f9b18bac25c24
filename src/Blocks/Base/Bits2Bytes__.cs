/*
 * Carries a single 编号 encoded as two bytes of BCD.
 */
namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 一个编号，BCD，2字节
    /// </summary>
    public class Bits2Bytes编号
    {
        [BCDCode(2)]
        public Code 编号 { get; set; }
    }
}
