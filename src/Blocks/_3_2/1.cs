using System.Drawing.Design;
using Migrant.BitsConverter;
using Migrant.BitsConverter.Converters;
using Migrant.Blocks.Base;
using Microsoft.Win32;

namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 菜品引用对象。
    /// </summary>
    public class Text菜品引用
    {
        /// <summary>
        /// 编号(1)。
        /// </summary>
        [Length(8)]
        public Code 编号 { get; set; }
    }
}
