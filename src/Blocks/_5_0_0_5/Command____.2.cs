/*
 * Maps a 客房查询 request from Bits客房信息 to Text客房信息, copying UID and 房号, and maps the Text客房查询结果 reply
 * back, copying 姓名, 房态 and 临时态.
 */
using Migrant.Blocks.Base;
namespace Migrant.Blocks._5_0_0_5 {
	//客房查询
	public class Command客房查询 : CommandReData<Bits客房信息, Text客房信息, Text客房查询结果, Bits客房查询结果> {
		protected override Text客房信息 Convert(Bits客房信息 parameters) {
			return new Text客房信息 {
				UID = parameters.UID,
				房号 = parameters.房号
			};
		}
		protected override Bits客房查询结果 Convert(Text客房查询结果 parameters) {
			return new Bits客房查询结果 {
				姓名 = parameters.姓名,
				房态 = parameters.房态,
				临时态 = parameters.临时态
			};
		}
	}
}
