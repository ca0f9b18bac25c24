/*
 * Builds a 退菜 request from a header and one record per 明细项 entry, and returns the reply as text.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_2 {
    public class Command退菜 : CommandDetailReHint<Bits退菜, Bits退菜明细, Text退菜Header, Text退菜Item> {
        protected override Text退菜Header Convert(Bits退菜 parameters) {
            return new Text退菜Header {
                台号 = parameters.台号,
                人员编号 = parameters.人员编号,
                批准人工号 = parameters.批准人工号,
                批准人密码 = parameters.批准人密码
            };
        }

        /// <summary>
        /// May return null; the base class then sends only the header.
        /// </summary>
        protected override Bits退菜明细[] GetItems(Bits退菜 parameters) {
            return parameters.明细项;
        }

        /// <summary>
        /// 菜品号 and 原因 are both passed through as Hint values. 标记 comes from 原因.IsT1ElseT2, and the
        /// 流水号 is rebuilt from its Text.
        /// </summary>
        protected override Text退菜Item Convert(Bits退菜 header, Bits退菜明细 明细, int index) {
            return new Text退菜Item {
                流水号 = new Code(明细.流水号.Text),
                菜品号 = new Hint(明细.菜品号),
                数量 = 明细.数量,
                标记 = 明细.原因.IsT1ElseT2,
                备注 = new Hint(明细.原因)
            };
        }
    }
}
