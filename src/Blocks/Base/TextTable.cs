/*
 * Holds a single Code property, 台号, declared with length four.
 */
using Migrant.Blocks.Base;

namespace Migrant.Blocks.Base
{
    public class TextTable
    {
        [Length(4)]
        public Code 台号 { get; set;}
    }
}
