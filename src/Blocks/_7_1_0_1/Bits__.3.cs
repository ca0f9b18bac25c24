/*
 * Describes a record with a single property, 包房号, declared as GB2312 of size 8.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_1_0_1
{
    public class Bits包房
    {
        [GB2312(8)]
        public string 包房号
        {
            get;
            set;
        }
    }
}
