namespace Migrant.Blocks._7_1_0_1
{
    public class Bits查房结束
    {
        /// <summary>
        /// 包房号
        /// </summary>
        [GB2312(8)]
        public string 包房号 { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        [GB2312(8)]
        public string 工号 { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [BCDCode(7)]
        public Code 时间 { get; set; }
    }
}
