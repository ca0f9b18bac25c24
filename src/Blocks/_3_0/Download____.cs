/*
 * Groups 套餐明细 text rows by the pair of 套餐号 and 套餐菜组号 and turns each group into one Bits套餐明细 that
 * holds up to 30 alternative dishes and their quantities. While converting, it records each
 * detail's four-character code under its 套餐号 in _mapping. ParseAgain then needs the result
 * dictionary to already hold the 套餐 records under "套餐": it writes each 套餐's detail codes into that
 * record and removes the matched entry. When 套餐 records exist, every 套餐 must therefore have
 * details and every detail group must belong to one of them. Clear empties _mapping between runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Migrant.Blocks.Base;
using Migrant.Blocks._3_20_0_2;

namespace Migrant.Blocks._3_0
{
    /// <summary>
    /// 套餐明细
    /// </summary>
    public class Download套餐明细 : DownloadItemMany2One<Bits套餐明细, Text套餐明细, CodePair>, IDownloadItemTwice, IDownloadItem
    {
        /// <summary>
        /// Quantity ceiling checked by both GetDecimal overloads and tighter than the 999.99 check
        /// in GetKey: a row of 300 passes GetKey but throws when Convert fills its slot.
        /// </summary>
        private static readonly decimal 套餐明细数量上限 = 255.99M;
        /// <summary>
        /// Filler Code for unused dish and detail slots.
        /// </summary>
        private static readonly Code _Empty = new Code(string.Empty);
        /// <summary>
        /// Maps a 套餐号 to the detail codes built for it, in the order Convert produced them; Convert
        /// fills it, ParseAgain consumes and empties it, and Clear resets it.
        /// </summary>
        private readonly Dictionary<string, List<Code>> _mapping = new Dictionary<string, List<Code>>();

        public Download套餐明细()
            : base(1000)
        {
        }

        /// <summary>
        /// Both parts of the key must be exactly two characters, so their concatenation in Convert
        /// is always four characters; for example "01" and "03" give "0103".
        /// </summary>
        protected override CodePair GetKey(Text套餐明细 text)
        {
            if (text.套餐号.Text == null || text.套餐号.Text.Length != 2)
                throw new ParseTextException("套餐的编号必须为两位!");
            if (text.套餐菜组号.Text == null || text.套餐菜组号.Text.Length != 2)
                throw new ParseTextException("套餐明细编号必须为两位!");
            if (text.数量 > 999.99M)
                throw new ParseTextException("套餐的数量不能大于999.99!");
            return new CodePair {Code1 = text.套餐号, Code2 = text.套餐菜组号};
        }

        /// <summary>
        /// Returns the quantity at index and rejects any value above 套餐明细数量上限; it is used for the
        /// default dish, whose index is already known to be in range.
        /// </summary>
        private static decimal GetDecimal(int index, IList<Text套餐明细> source)
        {
            var number = source[index].数量;
            if (number > 套餐明细数量上限)
                throw new ParseTextException("套餐明细的数量不能大于255.99!");
            return number;
        }

        /// <summary>
        /// Slot variant: an index at or beyond count yields 0 without reading source, so with 3
        /// rows, slots 3 to 29 get 0.
        /// </summary>
        private static decimal GetDecimal(int count, int index, IList<Text套餐明细> source)
        {
            if (count > index)
            {
                var number = source[index].数量;
                if (number > 套餐明细数量上限)
                    throw new ParseTextException("套餐明细的数量不能大于255.99!");
                return number;
            }
            return 0M;
        }

        /// <summary>
        /// Builds one detail record per group; each row is an alternative dish, and slot i holds
        /// row i.
        /// </summary>
        protected override Bits套餐明细 Convert(CodePair key, List<Text套餐明细> source)
        {
            var code = new Code(key.Code1.Text + key.Code2.Text);
            var 套餐号 = key.Code1.Text;
            if (!_mapping.ContainsKey(套餐号))
                _mapping.Add(套餐号, new List<Code>());
            _mapping[套餐号].Add(code);

            int count = source.Count;
            if (count > 30)
                throw new ParseTextException(string.Format("套餐明细{0}的换项超过了30!", code));

            // The default dish is the first row with 缺省选中标志 set, otherwise the last row; with 4
            // rows flagged only at 1 and 2, row 1 is chosen, and with no flag set, row 3 is
            // chosen.
            var defaultIndex = count - 1;
            for (var i = 0; i < count; i++)
            {
                if (source[i].缺省选中标志)
                {
                    defaultIndex = i;
                    break;
                }
            }

            // Slots beyond the real rows get _Empty and 0, so all 30 pairs are always set and 换项数量
            // tells how many of them are real.
            return new Bits套餐明细
                       {
                           编号 = code,
                           换项菜品编号 = count > 0 ? source[defaultIndex].菜品号 : _Empty,
                           数量 = count > 0 ? GetDecimal(defaultIndex, source) : 0M,

                           换项数量 = count,

                           换项菜品编号00 = count > 0 ? source[0].菜品号 : _Empty,
                           数量00 = GetDecimal(count, 0, source),
                           换项菜品编号01 = count > 1 ? source[1].菜品号 : _Empty,
                           数量01 = GetDecimal(count, 1, source),
                           换项菜品编号02 = count > 2 ? source[2].菜品号 : _Empty,
                           数量02 = GetDecimal(count, 2, source),
                           换项菜品编号03 = count > 3 ? source[3].菜品号 : _Empty,
                           数量03 = GetDecimal(count, 3, source),
                           换项菜品编号04 = count > 4 ? source[4].菜品号 : _Empty,
                           数量04 = GetDecimal(count, 4, source),
                           换项菜品编号05 = count > 5 ? source[5].菜品号 : _Empty,
                           数量05 = GetDecimal(count, 5, source),
                           换项菜品编号06 = count > 6 ? source[6].菜品号 : _Empty,
                           数量06 = GetDecimal(count, 6, source),
                           换项菜品编号07 = count > 7 ? source[7].菜品号 : _Empty,
                           数量07 = GetDecimal(count, 7, source),
                           换项菜品编号08 = count > 8 ? source[8].菜品号 : _Empty,
                           数量08 = GetDecimal(count, 8, source),
                           换项菜品编号09 = count > 9 ? source[9].菜品号 : _Empty,
                           数量09 = GetDecimal(count, 9, source),
                           换项菜品编号10 = count > 10 ? source[10].菜品号 : _Empty,
                           数量10 = GetDecimal(count, 10, source),
                           换项菜品编号11 = count > 11 ? source[11].菜品号 : _Empty,
                           数量11 = GetDecimal(count, 11, source),
                           换项菜品编号12 = count > 12 ? source[12].菜品号 : _Empty,
                           数量12 = GetDecimal(count, 12, source),
                           换项菜品编号13 = count > 13 ? source[13].菜品号 : _Empty,
                           数量13 = GetDecimal(count, 13, source),
                           换项菜品编号14 = count > 14 ? source[14].菜品号 : _Empty,
                           数量14 = GetDecimal(count, 14, source),
                           换项菜品编号15 = count > 15 ? source[15].菜品号 : _Empty,
                           数量15 = GetDecimal(count, 15, source),
                           换项菜品编号16 = count > 16 ? source[16].菜品号 : _Empty,
                           数量16 = GetDecimal(count, 16, source),
                           换项菜品编号17 = count > 17 ? source[17].菜品号 : _Empty,
                           数量17 = GetDecimal(count, 17, source),
                           换项菜品编号18 = count > 18 ? source[18].菜品号 : _Empty,
                           数量18 = GetDecimal(count, 18, source),
                           换项菜品编号19 = count > 19 ? source[19].菜品号 : _Empty,
                           数量19 = GetDecimal(count, 19, source),
                           换项菜品编号20 = count > 20 ? source[20].菜品号 : _Empty,
                           数量20 = GetDecimal(count, 20, source),
                           换项菜品编号21 = count > 21 ? source[21].菜品号 : _Empty,
                           数量21 = GetDecimal(count, 21, source),
                           换项菜品编号22 = count > 22 ? source[22].菜品号 : _Empty,
                           数量22 = GetDecimal(count, 22, source),
                           换项菜品编号23 = count > 23 ? source[23].菜品号 : _Empty,
                           数量23 = GetDecimal(count, 23, source),
                           换项菜品编号24 = count > 24 ? source[24].菜品号 : _Empty,
                           数量24 = GetDecimal(count, 24, source),
                           换项菜品编号25 = count > 25 ? source[25].菜品号 : _Empty,
                           数量25 = GetDecimal(count, 25, source),
                           换项菜品编号26 = count > 26 ? source[26].菜品号 : _Empty,
                           数量26 = GetDecimal(count, 26, source),
                           换项菜品编号27 = count > 27 ? source[27].菜品号 : _Empty,
                           数量27 = GetDecimal(count, 27, source),
                           换项菜品编号28 = count > 28 ? source[28].菜品号 : _Empty,
                           数量28 = GetDecimal(count, 28, source),
                           换项菜品编号29 = count > 29 ? source[29].菜品号 : _Empty,
                           数量29 = GetDecimal(count, 29, source),
                       };
        }

        #region IDownloadItemTwice Members

        /// <summary>
        /// Second pass that links each 套餐 to its details. A missing "套餐" key throws
        /// KeyNotFoundException from the dictionary indexer. A null or empty array returns without
        /// checking _mapping; otherwise at least one detail group must have been converted.
        /// </summary>
        public void ParseAgain(Dictionary<string, object> result)
        {
            var result套餐 = result["套餐"] as Bits套餐[];
            if (result套餐 == null || result套餐.Length == 0)
                return;
            if (_mapping.Count == 0)
                throw new ParseTextException("套餐必须包含明细!一条明细也没有!");

            // Lists the converted detail codes, the pending _mapping keys and the source rows; the
            // listing appears only in the message for a 套餐 without details.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Result~");
            foreach (Bits套餐明细 th in _target)
                builder.Append(th.编号.Text + "/");
            builder.AppendLine("Mapping~");
            foreach (string th in _mapping.Keys)
                builder.Append(th + "/");
            builder.AppendLine("Text~");
            foreach (Text套餐明细 th in _source)
                builder.Append(th + "/");

            foreach (Bits套餐 set in result套餐)
            {
                // Matching compares the GetTrueCode text against 套餐号. Because the entry is removed
                // after Fill, a second 套餐 with the same code finds nothing and throws.
                var key = set.GetTrueCode().Text;
                if (!_mapping.ContainsKey(key))
                    throw new ParseTextException(string.Format("套餐{0}必须包含明细!\r\n{1}", key, builder));
                Fill(set, _mapping[key]);
                _mapping.Remove(key);
            }

            // Any key left after the loop is a detail group whose 套餐 was not in the result; the
            // first one reached throws.
            foreach (KeyValuePair<string, List<Code>> pair in _mapping)
            {
                throw new ParseTextException(string.Format("套餐{0}没有定义，因此不能定义明细!", pair.Key));
            }
        }

        /// <summary>
        /// Copies up to 20 codes into 明细编号01 to 明细编号20 in the order Convert recorded them, with 01
        /// taking codes[0]; the remaining slots get _Empty, and more than 20 codes throws.
        /// </summary>
        private static void Fill(Bits套餐 套餐, IList<Code> codes)
        {
            int count = codes.Count;

            if (count > 20)
                throw new ParseTextException(string.Format("套餐{0}的明细超过了20!", 套餐.GetTrueCode()));

            套餐.明细数量 = count;

            套餐.明细编号01 = count > 0 ? codes[0] : _Empty;
            套餐.明细编号02 = count > 1 ? codes[1] : _Empty;
            套餐.明细编号03 = count > 2 ? codes[2] : _Empty;
            套餐.明细编号04 = count > 3 ? codes[3] : _Empty;
            套餐.明细编号05 = count > 4 ? codes[4] : _Empty;
            套餐.明细编号06 = count > 5 ? codes[5] : _Empty;
            套餐.明细编号07 = count > 6 ? codes[6] : _Empty;
            套餐.明细编号08 = count > 7 ? codes[7] : _Empty;
            套餐.明细编号09 = count > 8 ? codes[8] : _Empty;
            套餐.明细编号10 = count > 9 ? codes[9] : _Empty;
            套餐.明细编号11 = count > 10 ? codes[10] : _Empty;
            套餐.明细编号12 = count > 11 ? codes[11] : _Empty;
            套餐.明细编号13 = count > 12 ? codes[12] : _Empty;
            套餐.明细编号14 = count > 13 ? codes[13] : _Empty;
            套餐.明细编号15 = count > 14 ? codes[14] : _Empty;
            套餐.明细编号16 = count > 15 ? codes[15] : _Empty;
            套餐.明细编号17 = count > 16 ? codes[16] : _Empty;
            套餐.明细编号18 = count > 17 ? codes[17] : _Empty;
            套餐.明细编号19 = count > 18 ? codes[18] : _Empty;
            套餐.明细编号20 = count > 19 ? codes[19] : _Empty;
        }

        /// <summary>
        /// Empties the map of 套餐号 to codes so that codes from an earlier run do not reach the next
        /// ParseAgain.
        /// </summary>
        public override void Clear()
        {
            _mapping.Clear();
        }

        #endregion
    }
}
