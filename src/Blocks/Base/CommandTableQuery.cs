/*
 * Turns a BitsTableQueryWithByte into a TextTable that carries only its 台号, and gives the
 * request's 查询页码 as the base number.
 */
namespace Migrant.Blocks.Base
{
    public class CommandTableQuery : QueryReText<BitsTableQueryWithByte, TextTable>
    {
        protected override int GetBase(BitsTableQueryWithByte parameters)
        {
            return parameters.查询页码;
        }

        protected override TextTable Convert(BitsTableQueryWithByte parameters)
        {
            return new TextTable {台号 = parameters.台号};
        }
    }
}
