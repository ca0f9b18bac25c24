/*
 * Holds a device number fixed at construction, plus an interrupted flag that can be set later.
 */
namespace Migrant
{
    /// <summary>
    /// 点菜机树节点的数据。
    /// </summary>
    public class PDA
    {
        public PDA(byte code)
        {
            Code = code;
        }

        public byte Code { get; private set; }

        public bool Interrupted { get; set; }
    }
}
