/*
 * Request record holding only a one-byte page number, 查询页码.
 */
namespace Migrant.Blocks.Base {
    public class Bits自定义查询 {
        [Integer(IntegerBtyes._1)]
        public int 查询页码 { get; set; }
    }
}
