/*
 * Sends a header record followed by detail rows, where each detail row gets a code built from the
 * command's 流水号, and returns the whole reply as a string. Because the base is CommandWith流水号, a
 * repeat from the same 点菜机机号 with the same 流水号 within its cache window returns the stored reply
 * without sending again.
 */
using System.IO;

namespace Migrant.Blocks.Base {
    public abstract class CommandDetailAnd流水号ReHint<ParametersBitsT, ParametersItemBitsT, ParametersTextT, ParametersItemTextT> : CommandWith流水号<ParametersBitsT, ParametersTextT, string>
        where ParametersTextT : class,new()
        where ParametersItemTextT : class,new() {
        /// <summary>
        /// Shared zero-length array that stands in when GetItems returns null, so the request then
        /// carries the header and no detail rows.
        /// </summary>
        private static readonly ParametersItemBitsT[] _EmptyItems = new ParametersItemBitsT[0];

        protected override void Begin(ParametersBitsT parameter, TextWriter writer) {
            ParametersTextT header = Convert(parameter);
            Code 流水号 = Get流水号(parameter);
            ParametersItemBitsT[] items = GetItems(parameter) ?? _EmptyItems;
            ParametersItemTextT[] detailText = new ParametersItemTextT[items.Length];

            // Each row's code is the 流水号 text followed by its 1-based position padded to two
            // digits: with 流水号 "5521" the third row gets "552103". PadLeft never truncates, so a
            // hundredth row gets "5521100".
            for (int i = 0; i < items.Length; i++)
                detailText[i] = Convert(parameter, items[i], new Code($"{流水号.Text}{(i + 1).ToString().PadLeft(2, '0')}"));

            // The header goes out as a one-element batch, and the detail rows follow it in
            // GetItems order.
            Parser<ParametersTextT>.Free.Write(writer, new[] { header });
            Parser<ParametersItemTextT>.Free.Write(writer, detailText);
        }

        protected override string GetResult(TextReader reader) {
            return GetAll(reader);
        }

        protected abstract ParametersItemTextT Convert(ParametersBitsT header, ParametersItemBitsT 明细, Code code);
        protected abstract ParametersItemBitsT[] GetItems(ParametersBitsT parameters);
    }
}
