/*
 * Binary record holding a BCD 台号, followed by a dynamic array of Bits重量确认上传Item entries.
 */
using Migrant;

namespace Migrant.Blocks._3_0
{
    public class Bits重量确认上传
    {
        [BCDCode(4)]
        public Code 台号 { get; set; }
        [DynamicArray(typeof(Bits重量确认上传Item), 27)]
        public Bits重量确认上传Item[] Items { get; set; }
    }
}
