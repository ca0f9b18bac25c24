/*
 * Converts a Bits退菜 request, which must list exactly one 明细项, into a single Text退菜 that combines
 * the request's table, staff and approval fields with that item's dish, quantity, price mark and
 * reason.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 退菜
    /// </summary>
    public class Command退菜 : CommandReHint<Bits退菜, Text退菜>
    {
        protected override Text退菜 Convert(Bits退菜 parameters)
        {
            if (parameters.明细项 == null || parameters.明细项.Length != 1)
                throw new RespondErrorException("必须选择一道菜！");

            Bits退菜明细 明细 = parameters.明细项[0];
            // 原因 supplies both 标记, through IsT1ElseT2, and the Hint in 备注; 流水号 gets "00" appended,
            // so "1234" becomes "123400".
            return new Text退菜
                       {
                           台号 = parameters.台号,
                           菜品号 = 明细.菜品号,
                           数量 = 明细.数量,
                           价格标记 = 明细.价格标记,
                           人员编号 = parameters.人员编号,
                           批准人工号 = parameters.批准人工号,
                           批准人密码 = parameters.批准人密码,
                           标记 = 明细.原因.IsT1ElseT2,
                           备注 = new Hint(明细.原因),
                           流水号 = new Code(parameters.流水号.Text + "00")
                       };
        }
    }
}
