/*
 * Declares two field layouts: a four-byte dish category code, and a four-digit BCD table number
 * followed by a two-byte query base.
 */
namespace Migrant.Blocks.Base
{
    public class Text菜类信息
    {
        /*  
         * <命令ID>+<版本号>+<菜类编号,4字节>
         */
        [Length(4)] public Code 菜类编号 { get; set; }
    }

    public class BitsTableQueryWithShort
    {
        [BCDCode(4)]
        public Code 台号 { get; set; }

        [Integer(IntegerBtyes._2)]
        public int 查询基数 { get; set; }
    }
}
