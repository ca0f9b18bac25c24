/*
 * Download item that maps each Text技师 to a Bits技师, copying 编号, 名称 and 卡号 one to one.
 */
using System;
using System.Windows.Forms;
using Migrant.Blocks.Base;
namespace Migrant.Blocks._7_0
{
    public class Download技师 :DownloadItemOne2One<Bits技师,Text技师> {
        protected override Bits技师 Convert(Text技师 source) {
            return new Bits技师 {
                编号=source.编号,
                名称=source.名称,
                卡号=source.卡号
            };
        }
    }
}
