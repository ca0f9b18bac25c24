namespace Migrant.Blocks._3_0
{
    public class BitsTableInformation
    {
        /// <summary>
        /// 台号
        /// </summary>
        [BCDCode(4)]
        public Code 台号 { get; set; }

        /// <summary>
        /// 客人数量
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 客人数量 { get; set; }

        /// <summary>
        /// 服务员号
        /// </summary>
        [BCDCode(2)]
        public Code 服务员号 { get; set; }
    }
}
