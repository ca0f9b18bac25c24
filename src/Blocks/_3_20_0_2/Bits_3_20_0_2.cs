/*
 * Set-meal category record: a two-digit BCD code, then a 10-byte GB2312 name.
 */
namespace Migrant.Blocks._3_20_0_2
{
    public class Bits套餐类别
    {
        /*  
         * <命令ID>+<版本号>+<套餐类别编号,2字节>+<套餐类别名称,10字节>
         */
        [BCDCode(2)]
        public Code 编号 { get; set; }
        [GB2312(10)]
        public string 名称 { get; set; }
    }
}
