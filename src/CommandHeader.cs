namespace Migrant
{
    /// <summary>
    /// 命令的头(如 "01 00000003"):命令的文本代码和点菜机机号。
    /// </summary>
    public class CommandHeader
    {
        [Length(2)]
        public string 命令 { get; set; }

        [Length(8)]
        public Code 点菜机机号 { get; set; }

        public override bool Equals(object obj)
        {
            var header = obj as CommandHeader;
            return header != null && header.命令 == 命令
                && CodePropertyConverter.Value2Text(header.点菜机机号, 8) == CodePropertyConverter.Value2Text(点菜机机号, 8);
        }

        public override int GetHashCode()
        {
            return (命令 ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", 命令, 点菜机机号);
        }
    }
}
