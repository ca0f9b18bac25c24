/*
 * Turns a Bits点临时菜 request into the Text点临时菜 record that CommandReHint sends, copying most fields
 * one to one.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_2
{
    public class Command点临时菜 : Base.CommandReHint<Bits点临时菜, Text点临时菜>
    {
        protected override Text点临时菜 Convert(Bits点临时菜 parameters)
        {
            // 标记 records which branch of 备注 was filled, through IsT1ElseT2, next to the
            // Hint-wrapped 备注. 流水号 gets "00" appended to its text, so "1234" becomes "123400".
            return new Text点临时菜
            {
                台号 = parameters.台号,
                菜品号 = parameters.菜品号,
                名称 = parameters.名称,
                人员编号 = parameters.人员编号,
                数量 = parameters.数量,
                单价 = parameters.单价,
                单位 = parameters.单位,
                标记 = parameters.备注.IsT1ElseT2,
                备注 = new Hint(parameters.备注),
                起菜标记 = parameters.起菜标记,
                赠送标记 = parameters.赠送标记,
                流水号 = new Code(parameters.流水号.Text + "00"),
            };
        }
    }
}
