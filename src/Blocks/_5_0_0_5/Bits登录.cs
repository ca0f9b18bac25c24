namespace Migrant.Blocks._5_0_0_5
{
    public class Bits登录
    {
        /// <summary>
        /// UID
        /// </summary>
        [BCDCode(5)]
        public Code UID { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        [BCDDigitals(2)]
        public Digitals 工号 { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [BCDDigitals(4)]
        public Digitals 密码 { get; set; }

        /// <summary>
        /// 代理商编号
        /// </summary>
        [GB2312(10)]
        public string 代理商编号 { get; set; }
    }
}
