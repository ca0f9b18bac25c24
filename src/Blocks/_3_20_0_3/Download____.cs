/*
 * Keys set-meal detail rows by their set-meal number and detail number. Convert turns each keyed
 * list of rows into one Bits套餐明细 with up to 30 substitute-dish slots, and records the detail under
 * its set-meal number in _mapping. ParseAgain then reads the Bits套餐 array in result["套餐"]. It
 * attaches up to 20 recorded detail codes and a transfer index to each set-meal, and rejects
 * details whose set-meal is not present. Because ParseAgain relies on Convert having filled
 * _mapping, Convert must run first. Clear empties _mapping.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Migrant.Blocks.Base;
using Migrant.Blocks._3_20_0_2;

namespace Migrant.Blocks._3_20_0_3
{
    /* 
            <命令ID>+<版本号>+<套餐号,2字节>+<套餐明细编号,2字节>+<数量,4字节>+<换项数量>+<换项菜品编号00~29>+<数量00~29> 
        */
    public class Download套餐明细 :
        DownloadItemMany2One<Bits套餐明细, Text套餐明细, CodePair>,
        IDownloadItemTwice
    {
        /// <summary>
        /// One detail as ParseAgain sees it: its four-character code (set-meal number followed by
        /// detail number) and whether any of its rows carried the transfer flag.
        /// </summary>
        public class Detail
        {
            public bool 转移标记 { get; set; }
            public Code Code { get; private set; }
            public Detail(Code code)
            {
                this.Code = code;
            }
        }

        // Key: 套餐编号, Value: 套餐明细
        private readonly Dictionary<string, List<Detail>> _mapping = new Dictionary<string, List<Detail>>();

        public Download套餐明细() : base(1000)
        {

        }

        /// <summary>
        /// Rejects a row if its set-meal or detail number is not exactly two characters long, or if
        /// its quantity exceeds 999.99. The returned pair is the key passed back to Convert.
        /// </summary>
        protected override CodePair GetKey(Text套餐明细 text)
        {
            if (text.套餐号.Text == null || text.套餐号.Text.Length != 2)
                throw new ParseTextException("套餐的编号必须为两位!");

            if (text.套餐菜组号.Text == null || text.套餐菜组号.Text.Length != 2)
                throw new ParseTextException("套餐明细编号必须为两位!");

            // This check only covers the key step. Any quantity copied into the output must also
            // pass the 255.99 check in GetDecimal.
            if (text.数量 > 999.99M)
                throw new ParseTextException("套餐的数量不能大于999.99!");

            return new CodePair() { Code1 = text.套餐号, Code2 = text.套餐菜组号 };
        }


        /// <summary>
        /// Upper bound on every quantity written into a Bits套餐明细. Both GetDecimal overloads check
        /// it.
        /// </summary>
        private static readonly decimal 套餐明细数量上限 = 255.99m;

        /// <summary>
        /// Reads the quantity of source[index] and throws ParseTextException above 255.99. The
        /// index must be within source.
        /// </summary>
        private static decimal GetDecimal(int index, IList<Text套餐明细> source)
        {
            decimal decimalValue = source[index].数量;
            if (decimalValue > 套餐明细数量上限)
                throw new ParseTextException("套餐明细的数量不能大于255.99!");

            return decimalValue;
        }

        /// <summary>
        /// Works like the other overload, except that a slot index at or beyond count yields 0m
        /// without touching source. For count 3, indexes 0 to 2 return their row quantities and
        /// index 3 returns 0m.
        /// </summary>
        private static decimal GetDecimal(int count, int index, IList<Text套餐明细> source)
        {
            if (count > index)
            {
                decimal decimalValue = source[index].数量;
                if (decimalValue > 套餐明细数量上限)
                    throw new ParseTextException("套餐明细的数量不能大于255.99!");

                return decimalValue;
            }
            return 0m;
        }

        /// <summary>
        /// Shared empty code placed in every unused substitute-dish or detail slot.
        /// </summary>
        static readonly Code _empty = new Code(string.Empty);

        protected override Bits套餐明细 Convert(CodePair key, List<Text套餐明细> source)
        {
            // The detail code joins the two validated two-character codes, so set-meal "01" with
            // detail "03" gives "0103".
            Detail detail = new Detail(new Code(key.Code1.Text + key.Code2.Text));

            string 套餐号 = key.Code1.Text;
            // The detail is registered under its set-meal number before the row-count check. A
            // group that throws below is therefore already in _mapping.
            if(!_mapping.ContainsKey(套餐号))
                _mapping.Add(套餐号, new List<Detail>());

            _mapping[套餐号].Add(detail);

            // 如果没有设置缺省选中标志, 则设置很多次, 以最后一次为准!
            int realCount = source.Count;
            // The output has 30 substitute slots, numbered 00 to 29, so more rows than that cannot
            // be represented.
            if (realCount > 30)
                throw new ParseTextException(string.Format("套餐明细{0}的换项超过了30!", detail.Code));
            // The default dish is the first row with 缺省选中标志 set, or the last row if none is set.
            // Flags [no, yes, yes] give index 1, and [no, no] also gives index 1. With zero rows
            // the index is -1, but it is never read in that case.
            int defaultIndex = realCount - 1;
            for (int i = 0; i < realCount; i++)
            {
                if (source[i].缺省选中标志)
                {
                    defaultIndex = i;
                    break;
                }
            }

            // The detail is marked for transfer if any one of its rows has 转移标志 set.
            for (int i = 0; i < realCount; i++)
            {
                if (source[i].转移标志)
                    detail.转移标记 = true;
            }

            // With no rows, the default dish and quantity fall back to the empty code and 0. Slot
            // i takes row i while i < realCount; otherwise it gets the empty code and 0m.
            return new Bits套餐明细()
            {
                编号 = detail.Code,

                换项菜品编号 = realCount > 0 ? source[defaultIndex].菜品号 : _empty,
                数量 = realCount > 0 ? GetDecimal(defaultIndex, source) : 0m,

                换项数量 = realCount,

                换项菜品编号00 = realCount > 0 ? source[0].菜品号 : _empty,
                数量00 = GetDecimal(realCount, 0, source),

                换项菜品编号01 = realCount > 1 ? source[1].菜品号 : _empty,
                数量01 = GetDecimal(realCount, 1, source),

                换项菜品编号02 = realCount > 2 ? source[2].菜品号 : _empty,
                数量02 = GetDecimal(realCount, 2, source),

                换项菜品编号03 = realCount > 3 ? source[3].菜品号 : _empty,
                数量03 = GetDecimal(realCount, 3, source),


                换项菜品编号04 = realCount > 4 ? source[4].菜品号 : _empty,
                数量04 = GetDecimal(realCount, 4, source),

                换项菜品编号05 = realCount > 5 ? source[5].菜品号 : _empty,
                数量05 = GetDecimal(realCount, 5, source),

                换项菜品编号06 = realCount > 6 ? source[6].菜品号 : _empty,
                数量06 = GetDecimal(realCount, 6, source),

                换项菜品编号07 = realCount > 7 ? source[7].菜品号 : _empty,
                数量07 = GetDecimal(realCount, 7, source),


                换项菜品编号08 = realCount > 8 ? source[8].菜品号 : _empty,
                数量08 = GetDecimal(realCount, 8, source),

                换项菜品编号09 = realCount > 9 ? source[9].菜品号 : _empty,
                数量09 = GetDecimal(realCount, 9, source),

                换项菜品编号10 = realCount > 10 ? source[10].菜品号 : _empty,
                数量10 = GetDecimal(realCount, 10, source),

                换项菜品编号11 = realCount > 11 ? source[11].菜品号 : _empty,
                数量11 = GetDecimal(realCount, 11, source),


                换项菜品编号12 = realCount > 12 ? source[12].菜品号 : _empty,
                数量12 = GetDecimal(realCount, 12, source),

                换项菜品编号13 = realCount > 13 ? source[13].菜品号 : _empty,
                数量13 = GetDecimal(realCount, 13, source),

                换项菜品编号14 = realCount > 14 ? source[14].菜品号 : _empty,
                数量14 = GetDecimal(realCount, 14, source),

                换项菜品编号15 = realCount > 15 ? source[15].菜品号 : _empty,
                数量15 = GetDecimal(realCount, 15, source),


                换项菜品编号16 = realCount > 16 ? source[16].菜品号 : _empty,
                数量16 = GetDecimal(realCount, 16, source),

                换项菜品编号17 = realCount > 17 ? source[17].菜品号 : _empty,
                数量17 = GetDecimal(realCount, 17, source),

                换项菜品编号18 = realCount > 18 ? source[18].菜品号 : _empty,
                数量18 = GetDecimal(realCount, 18, source),

                换项菜品编号19 = realCount > 19 ? source[19].菜品号 : _empty,
                数量19 = GetDecimal(realCount, 19, source),


                换项菜品编号20 = realCount > 20 ? source[20].菜品号 : _empty,
                数量20 = GetDecimal(realCount, 20, source),

                换项菜品编号21 = realCount > 21 ? source[21].菜品号 : _empty,
                数量21 = GetDecimal(realCount, 21, source),

                换项菜品编号22 = realCount > 22 ? source[22].菜品号 : _empty,
                数量22 = GetDecimal(realCount, 22, source),

                换项菜品编号23 = realCount > 23 ? source[23].菜品号 : _empty,
                数量23 = GetDecimal(realCount, 23, source),


                换项菜品编号24 = realCount > 24 ? source[24].菜品号 : _empty,
                数量24 = GetDecimal(realCount, 24, source),

                换项菜品编号25 = realCount > 25 ? source[25].菜品号 : _empty,
                数量25 = GetDecimal(realCount, 25, source),

                换项菜品编号26 = realCount > 26 ? source[26].菜品号 : _empty,
                数量26 = GetDecimal(realCount, 26, source),

                换项菜品编号27 = realCount > 27 ? source[27].菜品号 : _empty,
                数量27 = GetDecimal(realCount, 27, source),


                换项菜品编号28 = realCount > 28 ? source[28].菜品号 : _empty,
                数量28 = GetDecimal(realCount, 28, source),

                换项菜品编号29 = realCount > 29 ? source[29].菜品号 : _empty,
                数量29 = GetDecimal(realCount, 29, source),
            };
        }

        /// <summary>
        /// Links the set-meals to the details that Convert recorded. Each matched entry is removed,
        /// so whatever is left in _mapping afterwards belongs to no set-meal. Indexing result["套餐"]
        /// throws KeyNotFoundException if that key is absent.
        /// </summary>
        public void ParseAgain(Dictionary<string, object> result)
        {
            // 使得套餐可以找到对应的明细!
            Bits套餐[] ts = result["套餐"] as Bits套餐[];
            // With no set-meals there is nothing to link, and leftover details are not checked
            // either.
            if (ts == null || ts.Length == 0)
                return;

            // 如果套餐包含了某一个菜品, 那么必须要有对应的明细!
            if (_mapping.Count == 0)
                throw new ParseTextException("套餐必须包含明细!一条明细也没有!");

            // Gathers the result codes, mapping keys and _source items into text for the
            // missing-details error. This text is built even when no error follows.
            StringBuilder debugInfo = new StringBuilder();

            debugInfo.AppendLine("Result~");
            foreach (var item in _target)
            {
                debugInfo.Append(item.编号.Text + "/");
            }

            debugInfo.AppendLine("Mapping~");
            foreach (var item in _mapping.Keys)
            {
                debugInfo.Append(item + "/");
            }

            debugInfo.AppendLine("Text~");
            foreach (var item in _source)
            {
                debugInfo.Append(item + "/");
            }

            foreach (Bits套餐 t in ts)
            {
                // The _mapping key comes from the two-character set-meal number in Convert, so
                // GetTrueCode must produce the same text for the lookup to match.
                string code = t.GetTrueCode().Text;
                if (!_mapping.ContainsKey(code))
                    throw new ParseTextException(string.Format("套餐{0}必须包含明细!\r\n{1}", code, debugInfo));

                var details = _mapping[code];

                // 255 means no detail carries the transfer flag. Otherwise the value is the index
                // of the last flagged detail in Convert order, so details [no, yes, yes] give 2.
                t.转移标记 = 255;
                for (int i = 0; i < details.Count; i++)
                {
                    if (details[i].转移标记)
                        t.转移标记 = i;
                }
                Fill(t, details);

                // Removing the entry leaves only orphan details for the check below. A second
                // set-meal with the same code would then fail the lookup above.
                _mapping.Remove(code);
            }


            // Throws on the first leftover entry, naming a set-meal number that has details but no
            // set-meal definition.
            foreach (var item in _mapping)
            {
                throw new ParseTextException(string.Format("套餐{0}没有定义，因此不能定义明细!", item.Key));
            }
        }

        /// <summary>
        /// Writes the detail count and up to 20 detail codes into the fixed slots, using the empty
        /// code beyond count. More than 20 details throws before any field is set.
        /// </summary>
        private static void Fill(Bits套餐 套餐, IList<Detail> codes)
        {
            int count = codes.Count;
            if (count > 20)
                throw new ParseTextException(string.Format("套餐{0}的明细超过了20!", 套餐.GetTrueCode()));

            套餐.明细数量 = count;

            套餐.明细编号01 = count > 0 ? codes[0].Code : _empty;
            套餐.明细编号02 = count > 1 ? codes[1].Code : _empty;
            套餐.明细编号03 = count > 2 ? codes[2].Code : _empty;
            套餐.明细编号04 = count > 3 ? codes[3].Code : _empty;
            套餐.明细编号05 = count > 4 ? codes[4].Code : _empty;
            套餐.明细编号06 = count > 5 ? codes[5].Code : _empty;
            套餐.明细编号07 = count > 6 ? codes[6].Code : _empty;
            套餐.明细编号08 = count > 7 ? codes[7].Code : _empty;
            套餐.明细编号09 = count > 8 ? codes[8].Code : _empty;
            套餐.明细编号10 = count > 9 ? codes[9].Code : _empty;

            套餐.明细编号11 = count > 10 ? codes[10].Code : _empty;
            套餐.明细编号12 = count > 11 ? codes[11].Code : _empty;
            套餐.明细编号13 = count > 12 ? codes[12].Code : _empty;
            套餐.明细编号14 = count > 13 ? codes[13].Code : _empty;
            套餐.明细编号15 = count > 14 ? codes[14].Code : _empty;
            套餐.明细编号16 = count > 15 ? codes[15].Code : _empty;
            套餐.明细编号17 = count > 16 ? codes[16].Code : _empty;
            套餐.明细编号18 = count > 17 ? codes[17].Code : _empty;
            套餐.明细编号19 = count > 18 ? codes[18].Code : _empty;
            套餐.明细编号20 = count > 19 ? codes[19].Code : _empty;
        }

        /// <summary>
        /// Drops every recorded detail, so later Convert calls start from an empty _mapping.
        /// </summary>
        public override void Clear()
        {
            _mapping.Clear();
        }
    }
}
