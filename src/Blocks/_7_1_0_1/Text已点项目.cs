/*
 * Fixed-width record of an ordered item: a flag for how to read the item field, a serial number,
 * quantity, a slip number, up to two waiter numbers, up to five technician numbers and an item
 * marker.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text已点项目
    {
        /// <summary>
        /// 为真时项目编号或名称是编号,否则是名称
        /// </summary>
        [Length(1)]
        public bool 标记 { get; set; }
        /// <summary>
        /// The same 14-character width serves both readings; 标记 decides which one applies.
        /// </summary>
        [Length(14)]
        public Hint 项目编号或名称 { get; set; }
        [Length(10)]
        public Code 流水号 { get; set; }
        /// <summary>
        /// The decimal quantity has to fit in 6 characters.
        /// </summary>
        [Length(6)]
        public decimal 数量 { get; set; }
        [Length(12)]
        public string 手单号 { get; set; }
        [Length(8)]
        public string 服务员编号1 { get; set; }
        [Length(8)]
        public string 服务员编号2 { get; set; }
        [Length(8)]
        public string 技师编号1 { get; set; }
        [Length(8)]
        public string 技师编号2 { get; set; }
        [Length(8)]
        public string 技师编号3 { get; set; }
        [Length(8)]
        public string 技师编号4 { get; set; }
        [Length(8)]
        public string 技师编号5 { get; set; }
        [Length(1)]
        public 项目标识 项目标识 { get; set; }
    }
}
