/*
 * Describes a login text record with four fixed-width properties whose Length attributes give
 * widths of 10, 4, 8 and 10.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_0
{
    public class Text登录
    {
        [Length(10)]
        public Code 机器设备号
        {
            get;
            set;
        }

        [Length(4)]
        public Digitals 工号
        {
            get;
            set;
        }

        [Length(8)]
        public Digitals 密码
        {
            get;
            set;
        }

        [Length(10)]
        public string 代理商编号
        {
            get;
            set;
        }
    }
}
