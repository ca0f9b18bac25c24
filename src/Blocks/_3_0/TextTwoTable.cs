namespace Migrant.Blocks._3_0
{
    public class TextTwoTable
    {
        /// <summary>
        /// 台号1
        /// </summary>
        [Length(4)]
        public Code 台号1 { get; set; }

        /// <summary>
        /// 台号2
        /// </summary>
        [Length(4)]
        public Code 台号2 { get; set; }
    }
}
