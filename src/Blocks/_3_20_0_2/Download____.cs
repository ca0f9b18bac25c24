/*
 * Groups parsed Text套餐明细 rows by their (套餐号, 套餐菜组号) key and turns each group into one Bits套餐明细
 * with up to 30 alternative dishes and quantities. As each group is converted, its four-character
 * code is recorded in _mapping under its 套餐号. ParseAgain then takes the Bits套餐 array from the
 * result dictionary and copies each package's detail codes into its 20 明细编号 slots, removing the
 * entry as it goes. An entry left over means details for a package that was never defined, and
 * that raises an error. Clear empties _mapping between runs so that stale codes are not carried
 * over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_20_0_2
{
    /// <summary>
    /// 解析套餐明细定义
    /// </summary>
    public class Download套餐明细 : DownloadItemMany2One<Bits套餐明细, Text套餐明细, Migrant.Blocks.Base.CodePair>,
        IDownloadItemTwice
    {
        /// <summary>
        /// 数量上限为255.99
        /// </summary>
        private static readonly decimal 套餐明细数量上限 = 255.99M;
        /// <summary>
        /// One shared placeholder Code, used in every unused dish or detail slot, so empty slots
        /// hold this instance rather than null.
        /// </summary>
        private static readonly Code _Empty = new Code(string.Empty);
        /// <summary>
        /// The key is the two-character 套餐号, and the value lists the detail codes in the order
        /// Convert produced them. Convert fills it, ParseAgain drains it and Clear resets it.
        /// </summary>
        private readonly Dictionary<string, List<Code>> _mapping = new Dictionary<string, List<Code>>();

        public Download套餐明细()
            : base(1000)
        {
        }

        /// <summary>
        /// 套餐明细的主键是：套餐号（2）+套餐菜菜组号（2）
        /// </summary>
        protected override Migrant.Blocks.Base.CodePair GetKey(Text套餐明细 text)
        {
            // Checks run while the key is built, so a row with a malformed 套餐号 or 套餐菜组号 throws
            // here and never gets a key.
            if (text.套餐号.Text == null || text.套餐号.Text.Length != 2) throw new ParseTextException("套餐的编号必须为两位!");
            if (text.套餐菜组号.Text == null || text.套餐菜组号.Text.Length != 2) throw new ParseTextException("套餐明细编号必须为两位!");
            // This 999.99 limit is looser than the 255.99 that Convert applies through GetDecimal.
            // A quantity of 300 passes here and is rejected there.
            if (text.数量 > 999.99M) throw new ParseTextException("套餐的数量不能大于999.99!");
            // Rows that share both codes form one group. For example, 套餐号 "01" with 套餐菜组号 "03"
            // gives the group that Convert codes as "0103".
            return new Migrant.Blocks.Base.CodePair { Code1 = text.套餐号, Code2 = text.套餐菜组号 };
        }
        /// <summary>
        /// 获得字段的数量
        /// </summary>
        private static decimal GetDecimal(int index, IList<Text套餐明细> source)
        {
            // No bounds check is made here; Convert calls this only when length > 0, which makes
            // index a valid row.
            decimal value = source[index].数量;
            if (value > 套餐明细数量上限)
            {
                throw new ParseTextException("套餐明细的数量不能大于255.99!");
            }
            else
            {
                return value;
            }
        }
        /// <summary>
        /// Applies the same 255.99 limit as the overload above, but returns 0 when index is at or
        /// past count. That way, slot fields beyond the group's size get zero instead of an
        /// out-of-range read.
        /// </summary>
        private static decimal GetDecimal(int count, int index, IList<Text套餐明细> source)
        {
            if (count > index)
            {
                decimal value = source[index].数量;
                if (value > 套餐明细数量上限)
                {
                    throw new ParseTextException("套餐明细的数量不能大于255.99!");
                }
                else
                {
                    return value;
                }
            }
            else
            {
                return 0M;
            }
        }
        /// <summary>
        /// 转换为数据库对象
        /// </summary>
        protected override Bits套餐明细 Convert(Migrant.Blocks.Base.CodePair key, List<Text套餐明细> source)
        {
            // Joins the two key halves; for example, "01" + "03" gives "0103". GetKey has already
            // made both halves two characters long.
            Code code = new Code(key.Code1.Text + key.Code2.Text);//明细编号必须为4位
            string 套餐号 = key.Code1.Text;
            // Records the detail code under its package so that ParseAgain can attach it to the
            // matching Bits套餐. The order of Convert calls becomes the order of the package's 明细编号
            // slots.
            if (!this._mapping.ContainsKey(套餐号)) this._mapping.Add(套餐号, new List<Code>());
            this._mapping[套餐号].Add(code);
            //如果用户不指定，那么可以替换项的默认就是最后一位菜品和数量
            int length = source.Count;
            // Thirty rows fill slots 00–29 exactly; one more row would have no slot.
            if (length > 30) throw new ParseTextException(string.Format("套餐明细{0}的换项超过了30!", code));
            // The last row is the default, and the first flagged row overrides it. With 3 rows
            // flagged at positions 1 and 2, index becomes 1; with no flags, it stays 2.
            int index = length - 1;
            for (int i = 0; i < length; i++)
            {
                if (!source[i].缺省选中标志) continue;
                index = i;//只取第一个缺省选中标志的菜品
                break;
            }
            // For an empty group, index is -1, so the length > 0 guards stop source[index] from
            // being read and 数量 falls to 0. Slot nn takes row nn's dish and quantity when the
            // group has more than nn rows, and otherwise _Empty and 0.
            return new Bits套餐明细
                               {
                                   编号 = code, 换项菜品编号 = length > 0 ? source[index].菜品号 : _Empty,
                                   数量 = length > 0 ? GetDecimal(index, source) : 0,
                                   换项数量 = length,
                                   换项菜品编号00 = length > 0 ? source[0].菜品号 : _Empty,
                                   数量00 = GetDecimal(length, 0, source),
                                   换项菜品编号01 = length > 1 ? source[1].菜品号 : _Empty,
                                   数量01 = GetDecimal(length, 1, source),
                                   换项菜品编号02 = length > 2 ? source[2].菜品号 : _Empty,
                                   数量02 = GetDecimal(length, 2, source),
                                   换项菜品编号03 = length > 3 ? source[3].菜品号 : _Empty,
                                   数量03 = GetDecimal(length, 3, source),
                                   换项菜品编号04 = length > 4 ? source[4].菜品号 : _Empty,
                                   数量04 = GetDecimal(length, 4, source),
                                   换项菜品编号05 = length > 5 ? source[5].菜品号 : _Empty,
                                   数量05 = GetDecimal(length, 5, source),
                                   换项菜品编号06 = length > 6 ? source[6].菜品号 : _Empty,
                                   数量06 = GetDecimal(length, 6, source),
                                   换项菜品编号07 = length > 7 ? source[7].菜品号 : _Empty,
                                   数量07 = GetDecimal(length, 7, source),
                                   换项菜品编号08 = length > 8 ? source[8].菜品号 : _Empty,
                                   数量08 = GetDecimal(length, 8, source),
                                   换项菜品编号09 = length > 9 ? source[9].菜品号 : _Empty,
                                   数量09 = GetDecimal(length, 9, source),
                                   换项菜品编号10 = length > 10 ? source[10].菜品号 : _Empty,
                                   数量10 = GetDecimal(length, 10, source),
                                   换项菜品编号11 = length > 11 ? source[11].菜品号 : _Empty,
                                   数量11 = GetDecimal(length, 11, source),
                                   换项菜品编号12 = length > 12 ? source[12].菜品号 : _Empty,
                                   数量12 = GetDecimal(length, 12, source),
                                   换项菜品编号13 = length > 13 ? source[13].菜品号 : _Empty,
                                   数量13 = GetDecimal(length, 13, source),
                                   换项菜品编号14 = length > 14 ? source[14].菜品号 : _Empty,
                                   数量14 = GetDecimal(length, 14, source),
                                   换项菜品编号15 = length > 15 ? source[15].菜品号 : _Empty,
                                   数量15 = GetDecimal(length, 15, source),
                                   换项菜品编号16 = length > 16 ? source[16].菜品号 : _Empty,
                                   数量16 = GetDecimal(length, 16, source),
                                   换项菜品编号17 = length > 17 ? source[17].菜品号 : _Empty,
                                   数量17 = GetDecimal(length, 17, source),
                                   换项菜品编号18 = length > 18 ? source[18].菜品号 : _Empty,
                                   数量18 = GetDecimal(length, 18, source),
                                   换项菜品编号19 = length > 19 ? source[19].菜品号 : _Empty,
                                   数量19 = GetDecimal(length, 19, source),
                                   换项菜品编号20 = length > 20 ? source[20].菜品号 : _Empty,
                                   数量20 = GetDecimal(length, 20, source),
                                   换项菜品编号21 = length > 21 ? source[21].菜品号 : _Empty,
                                   数量21 = GetDecimal(length, 21, source),
                                   换项菜品编号22 = length > 22 ? source[22].菜品号 : _Empty,
                                   数量22 = GetDecimal(length, 22, source),
                                   换项菜品编号23 = length > 23 ? source[23].菜品号 : _Empty,
                                   数量23 = GetDecimal(length, 23, source),
                                   换项菜品编号24 = length > 24 ? source[24].菜品号 : _Empty,
                                   数量24 = GetDecimal(length, 24, source),
                                   换项菜品编号25 = length > 25 ? source[25].菜品号 : _Empty,
                                   数量25 = GetDecimal(length, 25, source),
                                   换项菜品编号26 = length > 26 ? source[26].菜品号 : _Empty,
                                   数量26 = GetDecimal(length, 26, source),
                                   换项菜品编号27 = length > 27 ? source[27].菜品号 : _Empty,
                                   数量27 = GetDecimal(length, 27, source),
                                   换项菜品编号28 = length > 28 ? source[28].菜品号 : _Empty,
                                   数量28 = GetDecimal(length, 28, source),
                                   换项菜品编号29 = length > 29 ? source[29].菜品号 : _Empty,
                                   数量29 = GetDecimal(length, 29, source)
                               };
        }
        /// <summary>
        /// 二次解析
        /// </summary>
        public void ParseAgain(Dictionary<string, object> result)
        {
            // The indexer throws if there is no "套餐" entry. A value that is not a Bits套餐[] becomes
            // null and ends the pass early.
            Bits套餐[] taocan = result["套餐"] as Bits套餐[];
            if (taocan == null || taocan.Length == 0) return;//如果套餐没有下载，那么就不用二次解析了
            // Packages exist, but no detail group was converted since the last Clear, so no
            // package could get any details.
            if (this._mapping.Count == 0) throw new ParseTextException("套餐必须包含明细!一条明细也没有!");
            // Lists the converted detail codes, the mapping keys and the raw rows from the
            // inherited _target and _source. The list is used only in the message for a package
            // that has no details.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Result~");
            foreach (Bits套餐明细 item in this._target)
            {
                sb.Append(item.编号.Text + "/");
            }
            sb.AppendLine("Mapping~");
            foreach (var key in this._mapping.Keys)
            {
                sb.Append(key + "/");
            }
            sb.AppendLine("Text~");
            foreach (Text套餐明细 item in this._source)
            {
                sb.Append(item + "/");
            }

            foreach (var item in taocan)
            {
                // Looks up the true code that Download套餐 set from the source 编号 (such as "05"),
                // not the shifted 编号, because _mapping is keyed by the raw two-character 套餐号.
                string code = item.GetTrueCode().Text;
                if (!this._mapping.ContainsKey(code)) throw new ParseTextException(string.Format("套餐{0}必须包含明细!\r\n{1}", code, sb));
                Fill(item, this._mapping[code]);
                // Removing each matched entry leaves only detail groups whose package never
                // appeared.
                this._mapping.Remove(code);
            }
            // The first leftover entry throws right away, so only one orphan 套餐号 is reported.
            foreach (var item in this._mapping)
            {
                throw new ParseTextException(string.Format("套餐{0}没有定义，因此不能定义明细!", item.Key));
            }
        }
        private static void Fill(Bits套餐 套餐, IList<Code> codes)
        {
            int count = codes.Count;
            // Twenty codes fill slots 01–20 exactly, and 21 or more are rejected.
            if (count > 20) throw new ParseTextException(string.Format("套餐{0}的明细超过了20!", 套餐.GetTrueCode()));
            套餐.明细数量 = count;
            // The slots are one-based while codes is zero-based: 明细编号01 takes codes[0]. For
            // example, 3 codes fill 01–03 and leave 04–20 as _Empty.
            套餐.明细编号01 = count > 0 ? codes[0] : _Empty; 套餐.明细编号02 = count > 1 ? codes[1] : _Empty; 套餐.明细编号03 = count > 2 ? codes[2] : _Empty; 套餐.明细编号04 = count > 3 ? codes[3] : _Empty; 套餐.明细编号05 = count > 4 ? codes[4] : _Empty; 套餐.明细编号06 = count > 5 ? codes[5] : _Empty; 套餐.明细编号07 = count > 6 ? codes[6] : _Empty; 套餐.明细编号08 = count > 7 ? codes[7] : _Empty; 套餐.明细编号09 = count > 8 ? codes[8] : _Empty; 套餐.明细编号10 = count > 9 ? codes[9] : _Empty; 套餐.明细编号11 = count > 10 ? codes[10] : _Empty; 套餐.明细编号12 = count > 11 ? codes[11] : _Empty; 套餐.明细编号13 = count > 12 ? codes[12] : _Empty; 套餐.明细编号14 = count > 13 ? codes[13] : _Empty; 套餐.明细编号15 = count > 14 ? codes[14] : _Empty; 套餐.明细编号16 = count > 15 ? codes[15] : _Empty; 套餐.明细编号17 = count > 16 ? codes[16] : _Empty; 套餐.明细编号18 = count > 17 ? codes[17] : _Empty; 套餐.明细编号19 = count > 18 ? codes[18] : _Empty; 套餐.明细编号20 = count > 19 ? codes[19] : _Empty;
        }
        /// <summary>
        /// 为解析套餐明细做准备
        /// </summary>
        public override void Clear()
        {
            // Empties the package-to-code map so that a later ParseAgain sees only codes from the
            // next run of Convert.
            this._mapping.Clear();
        }
    }
}
