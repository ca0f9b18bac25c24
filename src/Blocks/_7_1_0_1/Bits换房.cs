namespace Migrant.Blocks._7_1_0_1
{
    public class Bits换房
    {
        /// <summary>
        /// 原包房号
        /// </summary>
        [GB2312(8)]
        public string 原包房号 { get; set; }

        /// <summary>
        /// 目标包房号
        /// </summary>
        [GB2312(8)]
        public string 目标包房号 { get; set; }

        /// <summary>
        /// 换房模式
        /// </summary>
        [Integer(IntegerBtyes._1)]
        public int 换房模式 { get; set; }
    }
}
