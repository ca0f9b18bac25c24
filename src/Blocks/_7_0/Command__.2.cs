/*
 * Turns a Bits点菜 order into one Text点菜Header plus one Text点菜Item per detail. The base class gets
 * the serial number through Get流水号 and the detail array through GetItems. The header conversion
 * splits 备注3 into the flag 标记 and a Hint. Each item conversion copies the detail fields and stamps
 * the supplied code as 流水号.
 */
using System;
using Migrant.Blocks.Base;
using Migrant.Blocks._3_0;
using Bits点菜 = Migrant.Blocks._3_8_0_1.Bits点菜;
using Bits点菜明细 = Migrant.Blocks._3_8_0_1.Bits点菜明细;
using Text点菜Item = Migrant.Blocks._3_8_0_1.Text点菜Item;
namespace Migrant.Blocks._7_0 {
    public class Command点菜:CommandDetailAnd流水号ReHint<Bits点菜,Bits点菜明细,Text点菜Header,Text点菜Item> {
        protected override Code Get流水号(Bits点菜 parameters) {
            return parameters.流水号;
        }
        protected override Bits点菜明细[] GetItems(Bits点菜 parameters) {
            return parameters.明细项;
        }
        protected override Text点菜Header Convert(Bits点菜 parameters) {
            return new Text点菜Header {
                台号=parameters.台号,
                人员编号=parameters.人员编号,
                备注1=parameters.备注1,
                备注2=parameters.备注2,
                标记=parameters.备注3.IsT1ElseT2,
                备注3=new Hint(parameters.备注3),
                价格=parameters.价格,
                套餐标记=parameters.套餐标记,
                起菜标记=parameters.起菜标记
            };
        }
        protected override Text点菜Item Convert(Bits点菜 header,Bits点菜明细 明细,Code code) {
            // Formatting with two decimals and rejecting lengths over 6 allows 999.99 ("999.99", 6
            // characters) but rejects 1000 ("1000.00", 7 characters). It also rejects negatives
            // such as -100 ("-100.00").
            if(明细.数量.ToString("f2").Length>6) throw new RespondErrorException("套餐明细的数量不能大于999.99!");
            if(明细.辅助数量.ToString("f2").Length>6) throw new RespondErrorException("套餐明细的辅助数量不能大于999.99!");
            return new Text点菜Item {
              菜品号=明细.菜品号,
              数量=明细.数量,
              辅助数量=明细.辅助数量,
              时价价格=明细.时价价格,
              手单号=明细.手单号,
              服务员号=明细.服务员号,
              技师号=明细.技师号,
              套餐号=明细.套餐号,
              套餐数量=明细.套餐数量,
              明细编号=明细.明细编号,
              起菜标记=明细.起菜标记,
              赠送标记=明细.赠送标记,
              流水号=code
            };
        }
    }
}
