/*
 * Defines a table record whose only field, 台号, is marked for BCD encoding with a length of 4.
 */
namespace Migrant.Blocks.Base {
    public class BitsTable {
        [BCDCode(4)]
        public Code 台号 {
            get;
            set;
        }
    }
}
