/*
 * Turns one parsed Text套餐 into one Bits套餐. It rejects a record whose 编号 text is null or not
 * exactly two characters, or whose 价格 exceeds 59999.99, and it stores the original 编号 on the
 * result through SetTrueCode.
 */
using System;

namespace Migrant.Blocks._3_20_0_2
{
    /// <summary>
    /// 解析套餐定义
    /// </summary>
    public class Download套餐 : DownloadItemOne2One<Bits套餐, Text套餐>
    {
        /// <summary>
        /// 价格为59999.99
        /// </summary>
        private static readonly decimal _jiage59999_99 = 59999.99M;
       
        /// <summary>
        /// 转换为数据库对象
        /// </summary>
        protected override Bits套餐 Convert(Text套餐 source)
        {
            if (source.编号.Text == null || source.编号.Text.Length != 2) throw new ParseTextException("套餐的编号必须为两位!");
            if (source.价格 > _jiage59999_99) throw new ParseTextException("套餐的价格不能大于59999.99!");
            // The stored 编号 is shifted. For example, if ToInteger gives 5 for "05", the 编号 becomes
            // 9905, while SetTrueCode keeps "05" for the lookup in Download套餐明细.ParseAgain.
            Bits套餐 bits = new Bits套餐
                                {
                                    编号 = (Code)(source.编号.ToInteger() + 9900L),
                                    名称 = source.名称,
                                    价格 = source.价格,
                                    类别编号 = source.类别编号
                                };
            bits.SetTrueCode(source.编号);
            return bits;
        }
    }
}
