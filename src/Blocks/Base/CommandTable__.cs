/*
 * Paged download of table data: the request carries only 台号, and the starting position comes from
 * 查询基数.
 */
namespace Migrant.Blocks.Base {
    public abstract class CommandTable下载<ReturnValueTextItemT, ReturnValueBitsT, ReturnValueItemBitsT> : QueryReData<BitsTableQueryWithShort, TextTable, ReturnValueTextItemT, ReturnValueBitsT, ReturnValueItemBitsT>
        where ReturnValueTextItemT : class, new() {
        /// <summary>
        /// pageCount is the most rows returned per call, used by QueryReData.ReturnResult.
        /// </summary>
        protected CommandTable下载(int pageCount) : base(pageCount) {
        }

        /// <summary>
        /// 查询基数 is a 1-based row position; QueryReData.Check validates it and makes it 0-based.
        /// </summary>
        protected override int GetBase(BitsTableQueryWithShort parameters) {
            return parameters.查询基数;
        }

        protected override TextTable Convert(BitsTableQueryWithShort parameters) {
            return new TextTable {台号 = parameters.台号};
        }
    }
}
