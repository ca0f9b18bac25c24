/*
 * Binary 客户手牌 record: GB2312 编号 and 名称, a BCD 卡号, then a property marked Ignore(2) that carries no
 * named data.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits客户手牌
    {
        [GB2312(8)]
        public string 编号
        {
            get;
            set;
        }

        [GB2312(10)]
        public string 名称
        {
            get;
            set;
        }

        [BCDCode(8)]
        public Code 卡号
        {
            get;
            set;
        }

        [Ignore(2)]
        public object Ignore
        {
            get;
            set;
        }
    }
}
