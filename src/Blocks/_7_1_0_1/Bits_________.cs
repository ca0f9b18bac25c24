/*
 * Describes a query record with one property, 手牌号, declared as GB2312 of size 8.
 */
using System.Linq.Expressions;

using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits已点项目查询
    {
        [GB2312(8)]
        public string 手牌号
        {
            get;
            set;
        }
    }
}
