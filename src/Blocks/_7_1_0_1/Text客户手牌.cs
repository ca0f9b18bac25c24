namespace Migrant.Blocks._7_1_0_1
{
    public class Text客户手牌
    {
        /// <summary>
        /// 编号
        /// </summary>
        [Length(8)]
        public string 编号 { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Length(10)]
        public string 名称 { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        [Length(16)]
        public Code 卡号 { get; set; }
    }
}
