/*
 * Converts a downloaded 开机提示 text record to its binary form by copying Content. It also lays out
 * the 设置临时态 request: BCD-coded UID and 工号, followed by fixed-size GB2312 text fields for 房号, 临时态代码
 * and 备注.
 */
using Migrant.Blocks.Base;
using System;

namespace Migrant.Blocks._5_0_0_5 {
    public class Download开机提示 : DownloadItemOne2One<Bits开机提示, Text开机提示> {
        protected override Bits开机提示 Convert(Text开机提示 source) {
            return new Bits开机提示 {
                Content = source.Content
            };
        }
    }
    /// <summary>
    /// 设置临时态
    /// </summary>
    public class Bits设置临时态 {
        [BCDCode(5)]
        public Code UID { get; set; }
        [BCDCode(2)]
        public Code 工号 { get; set; }
        ///<summary>房号</summary>
        [GB2312(5)]
        public string 房号 { get; set; }
        ///<summary>房态</summary>
        [GB2312(1)]
        public string 临时态代码 { get; set; }
        ///<summary>备注</summary>
        [GB2312(60)]
        public string 备注 { get; set; }
    }
}
