/*
 * Builds a Bits套餐类别 from a Text套餐类别 by copying its code and name unchanged, as the Convert
 * override of a DownloadItemOne2One base.
 */
using System;

using log4net;

using Migrant.BitsConverter;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._3_20_0_2
{
    /*  
         * <命令ID>+<版本号>+<套餐类别编号,2字节>+<套餐类别名称,10字节>
         */
    public class Download套餐类别 :
        DownloadItemOne2One<Bits套餐类别, Text套餐类别>
    {
        protected override Bits套餐类别 Convert(Text套餐类别 source)
        {
            return new Bits套餐类别()
            {
                编号 = source.编号,
                名称 = source.名称,
            };
        }
    }
}
