/*
 * Text record for a 客房报修 request: UID, 房号, device and fault codes, a fault description, a 维护房 flag
 * and 流水号, each with a Length value.
 */
namespace Migrant.Blocks._5_0_0_5 {
    /// <summary>
    /// 客房维修
    /// </summary>
    public class Text客房报修 {
        [Length(10)]
        public Code UID { get; set; }
        [Length(5)]
        public string 房号 { get; set; }
        [Length(4)]
        public string 报修设备编码 { get; set; }
        [Length(3)]
        public string 故障描述编码 { get; set; }
        [Length(40)]
        public string 故障描述 { get; set; }
        /// <summary>
        /// A boolean flag declared with Length 1.
        /// </summary>
        [Length(1)]
        public bool 维护房标识 { get; set; }
        [Length(8)]
        public Code 流水号 { get; set; }
    }
}
