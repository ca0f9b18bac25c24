/*
 * Command技师查询 is a paged query. Its page number comes from 查询页码, and its Text技师查询 carries only
 * 技师项目类别编号. Bits技师状态查询结果 holds a 技师状态 stored as a one-byte integer.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command技师查询 : Migrant.Blocks.Base.QueryReText<Bits技师查询, Text技师查询>
    {
        protected override int GetBase(Bits技师查询 parameters)
        {
            return parameters.查询页码;
        }

        protected override Text技师查询 Convert(Bits技师查询 parameters)
        {
            return new Text技师查询()
                   {
                       技师项目类别编号 = parameters.技师项目类别编号 ,
                   };
        }
    }

    public class Bits技师状态查询结果
    {
        [IntegerEnum(IntegerBtyes._1, typeof(技师状态))]
        public 技师状态 技师状态
        {
            get;
            set;
        }
    }
}
