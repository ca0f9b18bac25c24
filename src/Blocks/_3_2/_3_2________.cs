/*
 * Converts a text dish reference into its bit form, copying only the 编号 field.
 */
using Migrant.Blocks._3_0;

namespace Migrant.Blocks._3_2
{
    public class Download菜品引用 : DownloadItemOne2One<Bits菜品引用, Text菜品引用>
    {

        protected override Bits菜品引用 Convert(Text菜品引用 source)
        {
            Bits菜品引用 result = new Bits菜品引用();

            result.编号 = source.编号;

            return result;
        }
    }
}
