/*
 * Builds the text form of a Bits修改上传 request for CommandDetailReHint. The header Convert keeps
 * only 手牌号, 地点类型 and 地点编号 in a Text手牌和地点. GetItems hands back parameters.Items, and the
 * three-argument Convert maps each Bits已点项目 to a Text已点项目.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Command修改上传 : CommandDetailReHint<Bits修改上传,Bits已点项目 ,Text手牌和地点, Text已点项目>
    {
        protected override Bits已点项目[] GetItems(Bits修改上传 parameters)
        {
            return parameters.Items;
        }

        /// <summary>
        /// 标记 keeps IsT1ElseT2 of the Or&lt;Code,string&gt; 项目编号或名称 next to its Hint form.
        /// Command已点项目查询 uses that flag to rebuild the matching branch with GetCode or GetText.
        /// </summary>
        protected override Text已点项目 Convert(Bits修改上传 header, Bits已点项目 明细, int index)
        {
            return new Text已点项目
            {
                标记 = 明细.项目编号或名称.IsT1ElseT2,
                项目编号或名称 = new Hint(明细.项目编号或名称),
                流水号 = 明细.流水号,
                数量 = 明细.数量,
                手单号 = 明细.手单号,
                服务员编号1 = 明细.服务员编号1,
                服务员编号2 = 明细.服务员编号2,
                技师编号1 = 明细.技师编号1,
                技师编号2 = 明细.技师编号2,
                技师编号3 = 明细.技师编号3,
                技师编号4 = 明细.技师编号4,
                技师编号5 = 明细.技师编号5,
                项目标识 = 明细.项目标识,
            };
        }

        protected override Text手牌和地点 Convert(Bits修改上传 parameters)
        {
            return new Text手牌和地点
            {
                手牌号 = parameters.手牌号,
                地点类型 = parameters.地点类型,
                地点编号 = parameters.地点编号
            };
        }
    }
}
