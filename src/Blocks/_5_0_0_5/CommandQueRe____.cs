/*
 * Command客房详情 and Command入账查询 have the same code. Each takes its base page from 查询页码 and sends
 * only UID and 房号 as the text request, so splitting and paging run on QueryReText's 10-line,
 * 24-character defaults.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Command客房详情 : Base.QueryReText<Bits客房信息查询, Text客房信息>
    {
        protected override int GetBase(Bits客房信息查询 parameters)
        {
            return parameters.查询页码;
        }

        protected override Text客房信息 Convert(Bits客房信息查询 parameters)
        {
            return new Text客房信息
            {
                UID = parameters.UID,
                房号 = parameters.房号
            };
        }
    }

    public class Command入账查询 : Base.QueryReText<Bits客房信息查询, Text客房信息>
    {
        protected override int GetBase(Bits客房信息查询 parameters)
        {
            return parameters.查询页码;
        }

        protected override Text客房信息 Convert(Bits客房信息查询 parameters)
        {
            return new Text客房信息
            {
                UID = parameters.UID,
                房号 = parameters.房号
            };
        }
    }
}
