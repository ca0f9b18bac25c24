namespace Migrant.Blocks._5_0_0_5
{
    /// <summary>
    /// 台号 is not a field of its own; only the attributed members are declared with widths.
    /// </summary>
    public class Bits点菜
    {
        /// <summary>
        /// UID
        /// </summary>
        [BCDCode(5)]
        public Code UID { get; set; }

        /// <summary>
        /// 流水号
        /// </summary>
        [BCDCode(4)]
        public Code 流水号 { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        [BCDCode(2)]
        public Code 工号 { get; set; }

        /// <summary>
        /// 房号
        /// </summary>
        [GB2312(5)]
        public string 房号 { get; set; }

        /// <summary>
        /// 台号
        /// </summary>
        public string 台号
        {
            // Read-only alias: 台号 always returns 房号, so set 房号 to change it.
            get { return 房号; }
        }

        /// <summary>
        /// 菜肴明细项
        /// </summary>
        [DynamicArray(typeof(Bits点菜明细), 30)]
        public Bits点菜明细[] 明细项 { get; set; }
    }
}
