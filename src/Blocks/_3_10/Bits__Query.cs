/*
 * Member query layout: a 20-byte GB2312 search string, then a one-byte page number.
 */
namespace Migrant.Blocks._3_10
{
    public class Bits会员Query
    {
        /*  
         * <命令ID>+<版本号>+<模糊查询查找串,20数据>+<查询页码,1字节>
         */
         [GB2312(20)]
        public string 号 { get; set; }

         [Integer(IntegerBtyes._1)]
         public int 查询页码{ get; set; }
    }
}
