/*
 * Binary upload: 手牌号, a location-type flag and a location number, followed by a dynamic array of
 * Bits已点项目.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Bits修改上传
    {
        [GB2312(8)]
        public string 手牌号 { get; set; }

        [Boolean]
        public bool 地点类型 { get; set; }

        [GB2312(8)]
        public string 地点编号 { get; set; }

        [DynamicArray(typeof(Bits已点项目), 15)]
        public Bits已点项目[] Items { get; set; }
    }
}
