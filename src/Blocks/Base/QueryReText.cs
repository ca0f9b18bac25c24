/*
 * Base for paged text queries. The reply text is read whole and split by a TextSpliter into
 * segments of a set line count and line length, 10 lines of 24 characters unless a subclass passes
 * others. ReturnResult then packs up to five segments, starting at the base page, into one
 * QueryResult along with the offset of each page in the joined text. Check keeps the base within
 * [0,1000] before it is used.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Migrant.Blocks.Base
{
    public abstract class QueryReText<ParametersBitsT, ParametersTextT> : Query<ParametersBitsT, ParametersTextT, QueryResult, TextSegment, TextSegment>
        where ParametersTextT : class,new()
    {
        protected QueryReText() : this(10, 24)
        {
        }

        private readonly TextSpliter _spliter = new TextSpliter();
        private readonly int _lineNumber;
        private readonly int _lineLength;

        protected QueryReText(int lineNumber, int lineLength)
        {
            _lineNumber = lineNumber;
            _lineLength = lineLength;
        }

       

        protected override IEnumerable<TextSegment> GetResult(TextReader reader)
        {
            return _spliter.Split(_lineNumber, _lineLength, GetAll(reader));
        }

        
        /// <summary>
        /// Split segments already have the item type, so no conversion takes place.
        /// </summary>
        protected override TextSegment Convert(TextSegment item)
        {
            return item;
        }

        protected override QueryResult ReturnResult(List<TextSegment> pages, ParametersBitsT parameters, int baseNumber)
        {
            // With no pages the result still carries one index entry at offset 0, plus a
            // placeholder message instead of content.
            if (pages.Count == 0)
                return new QueryResult
                {
                    总页数 = pages.Count,
                    当前页数 = baseNumber,
                    PageIndex = new[] { new QueryResultItem() { Index = 0 } },
                    Pages = "<数据为空!>",
                };
            // A base at or past the page count gives a one-element index with an unset entry and
            // an error text naming that base.
            if (baseNumber < 0 || baseNumber >= pages.Count)
                return new QueryResult
                {
                    总页数 = pages.Count,
                    当前页数 = baseNumber,
                    PageIndex = new QueryResultItem[1],
                    Pages = string.Format("<错误的页码:{0}!>", baseNumber)
                };

            // At most five pages per reply; for example, 12 pages from base 10 gives min(2, 5) = 2
            // pages.
            int sendCount = Math.Min(pages.Count - baseNumber, 5);
            
            var indexlist=new QueryResultItem[sendCount];

            var text=new System.Text.StringBuilder();
            int index = 0;
            for(int i=0;i<sendCount;i++)
            {
                var page=pages[baseNumber + i];

                // Each offset is the running sum of the earlier pages' Length values, so pages of
                // length 240 and 100 get offsets 0 and 240.
                indexlist[i] = new QueryResultItem() { Index = index };
                text.Append(page.Content);
                index += page.Length;
            }
            return new QueryResult
            {
                总页数 = pages.Count,
                当前页数 = baseNumber,
                PageIndex = indexlist,
                Pages =text.ToString(),
            };
        }

        protected override int Check(int baseNumber)
        {
            // Both bounds are inclusive, so 0 and 1000 pass and 1001 throws.
            if (baseNumber < 0 || baseNumber > 1000)
                throw new RespondErrorException(string.Format("查询基数必须在[0,1000]之间,不能为{0}!", baseNumber));
            return baseNumber;
        }
    }
}
