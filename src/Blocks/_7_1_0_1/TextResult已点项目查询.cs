/*
 * Text result: a location-type flag of width 1, then a location number of width 8.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class TextResult已点项目查询
    {
        [Length(1)]
        public bool 地点类型 { get; set; }
        [Length(8)]
        public string 地点编号 { get; set; }
    }
}
