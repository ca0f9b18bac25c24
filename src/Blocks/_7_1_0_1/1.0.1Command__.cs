/*
 * These three types are Text员工, whose Length-annotated fields include a flag turned into a 权限标识
 * set, a one-to-one download copying 编号, 名称 and 卡号 from Text客户手牌 into Bits客户手牌, and Bits地点 with
 * two GB2312 text fields.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    public class Text员工
    {
        [Length(8)]
        public String 编号 { get; set; }

        [Length(10)]
        public string 名称 { get; set; }

        [Length(8)]
        public Code 密码 { get; set; }

        [Length(16)]
        public Code 卡号 { get; set; }

        [Length(1)]
        public Boolean 赠退权限 { get; set; }

        /// <summary>
        /// The result starts as None and gains 赠退权限 only when that boolean is true, so false yields
        /// None.
        /// </summary>
        public 权限标识 Get权限标识()
        {
            权限标识 result = 权限标识.None;
            if (赠退权限) result |= 权限标识.赠退权限;
            return result;
        }
    }

    public class Download客户手牌 : DownloadItemOne2One<Bits客户手牌, Text客户手牌>
    {
        protected override Bits客户手牌 Convert(Text客户手牌 source)
        {
            return new Bits客户手牌 { 编号 = source.编号, 名称 = source.名称, 卡号 = source.卡号 };
        }
    }

    public class Bits地点
    {
        [GB2312(8)]
        public String 编号 { get; set; }

        [GB2312(10)]
        public String 名称 { get; set; }
    }
}
