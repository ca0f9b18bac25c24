/*
 * Binary layout for an upload request: a BCD table number, then a list of dish items capped at 50.
 */
using Migrant;

namespace Migrant.Blocks._7_0
{
    public class Bits按菜品勾挑上传
    {
        /// <summary>
        /// 固定长度：8
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }
        /// <summary>
        /// 固定长度：50
        /// </summary>
        [DynamicArray(typeof(Bits按菜品勾挑上传Item), 50)]
        public Bits按菜品勾挑上传Item[] Items { get; set; }
    }


}
