/*
 * Splits text into pages of fixed-width lines measured in encoded bytes. GetLines breaks each
 * paragraph before the character that would overflow a line. Split passes each line through
 * StringPropertyConverter.To with the width and groups lines into pages. TextSegment records each
 * page's content and byte count.
 */
using System.Collections.Generic;
using System.Text;

namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 一页文本。
    /// </summary>
    public class TextSegment
    {
        public TextSegment(string content)
        {
            Content = content;
            Length = Constants.DefaultEncoding.GetByteCount(content);
        }

        public string Content { get; private set; }

        /// <summary>
        /// 字节数。
        /// </summary>
        public int Length { get; private set; }
    }

    /// <summary>
    /// 把文本分成页:每行最多lineLength个字节(不足用空格补齐),每页最多lineNumber行。
    /// </summary>
    public class TextSpliter
    {
        public IEnumerable<TextSegment> Split(int lineNumber, int lineLength, string text)
        {
            var page = new StringBuilder();
            var lines = 0;
            foreach (var line in GetLines(lineLength, text))
            {
                // Each line goes through StringPropertyConverter.To with lineLength before it
                // joins the page.
                page.Append(StringPropertyConverter.To(line, lineLength));
                // A page is yielded once lineNumber lines are collected. A shorter last page is
                // yielded after the loop, and empty text yields no page at all.
                if (++lines < lineNumber) continue;
                yield return new TextSegment(page.ToString());
                page.Length = 0;
                lines = 0;
            }
            if (lines > 0)
                yield return new TextSegment(page.ToString());
        }

        private static IEnumerable<string> GetLines(int lineLength, string text)
        {
            // CRLF is folded to a single LF first so it does not split into an extra empty
            // paragraph. Empty paragraphs produce no line.
            foreach (var paragraph in text.Replace("\r\n", "\n").Split('\r', '\n'))
            {
                var line = new StringBuilder();
                var length = 0;
                foreach (var c in paragraph)
                {
                    var count = Constants.DefaultEncoding.GetByteCount(c.ToString());
                    // The break comes before the overflowing character: with lineLength 4 and
                    // characters that encode to 2 bytes each, two characters fill a line and the
                    // third starts the next one.
                    if (length + count > lineLength)
                    {
                        yield return line.ToString();
                        line.Length = 0;
                        length = 0;
                    }
                    line.Append(c);
                    length += count;
                }
                if (line.Length > 0) yield return line.ToString();
            }
        }
    }
}
