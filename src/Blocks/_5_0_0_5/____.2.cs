/*
 * Holds the text layout for 查房完毕, with widths of 10 for UID, 4 for 工号, 5 for 房号 and 20 for 备注. It
 * also holds a CommandReHint command built on Bits设置临时态 and Text设置临时态.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Text查房完毕
    {
        /// <summary>
        /// UID
        /// </summary>
        [Length(10)]
        public Code UID { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        [Length(4)]
        public Code 工号 { get; set; }

        /// <summary>
        /// 房号
        /// </summary>
        [Length(5)]
        public string 房号 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Length(20)]
        public string 备注 { get; set; }
    }

    public class Command设置临时态 : Base.CommandReHint<Bits设置临时态, Text设置临时态>
    {
        /// <summary>
        /// The five fields are copied one to one, with no checks or reformatting here.
        /// </summary>
        protected override Text设置临时态 Convert(Bits设置临时态 parameters)
        {
            return new Text设置临时态
            {
                UID = parameters.UID,
                工号 = parameters.工号,
                房号 = parameters.房号,
                临时态代码 = parameters.临时态代码,
                备注 = parameters.备注,
            };
        }
    }
}
