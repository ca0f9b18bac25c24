namespace Migrant.Blocks._5_0_0_5
{
    /// <summary>
    /// Widths are 10, 10, 4 and 8, 32 in total. 工号 and 密码 are Digitals, so they are meant to hold
    /// digits.
    /// </summary>
    public class Text登录
    {
        /// <summary>
        /// 代理商编号
        /// </summary>
        [Length(10)]
        public string 代理商编号 { get; set; }

        /// <summary>
        /// 机器设备号
        /// </summary>
        [Length(10)]
        public Code 机器设备号 { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        [Length(4)]
        public Digitals 工号 { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [Length(8)]
        public Digitals 密码 { get; set; }
    }
}
