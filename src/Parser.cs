/*
 * Reads and writes T as single text lines. Each read-write property with a registered converter,
 * or an int-based enum, plus a LengthAttribute takes a fixed width in bytes under
 * Constants.DefaultEncoding. Fields are joined by a separator. The constructor collects these
 * fields and computes the allowed byte range of a line. Writing requires every field's encoded
 * byte count to match its width exactly. Reading slices the encoded bytes by width and lets the
 * last field be shorter. The static constructor builds Free with a single-space separator and
 * FixedLength with none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Threading;
using System.Reflection;

namespace Migrant
{
    /// <summary>
    /// T类型和T类型字符串表示的解析器。
    /// </summary>
    /// <typeparam name="T">T类型。</typeparam>
    public class Parser<T> where T : class, new()
    {
        /// <summary>
        /// 属性信息和用来转换的字符数。
        /// </summary>
        private class Meta
        {
            /// <summary>
            /// 转换器
            /// </summary>
            public IPropertyConverter Converter { get; private set; }

            /// <summary>
            /// 属性
            /// </summary>
            public PropertyInfo Property { get; private set; }

            /// <summary>
            /// 字符数
            /// </summary>
            public int Length { get; private set; }
            /// <summary>
            /// 构造。
            /// </summary>
            public Meta(IPropertyConverter converter, PropertyInfo property, int length)
            {
                Converter = converter;
                Length = length;
                Property = property;
            }
        }
        /// <summary>
        /// 转换信息。
        /// </summary>
        private readonly Meta[] _metas;
        /// <summary>
        /// 文本字符串最小长度
        /// </summary>
        private readonly int _minLength;
        /// <summary>
        /// 文本字符串最大长度
        /// </summary>
        private readonly int _maxLength;
        /// <summary>
        /// 分隔符
        /// </summary>
        private readonly string _separator;

        /// <summary>
        /// 使用指定的分隔符进行解析。
        /// </summary>
        public Parser(string separator)
        {
            var type = typeof(T);

            _separator = separator;
            var list = new List<Meta>();

            // Field order in the text follows the order GetProperties returns.
            foreach (var property in type.GetProperties())
            {
                if (!property.CanRead || !property.CanWrite) continue;

                var ptype = property.PropertyType;
                // A null from the registry means no converter; such a property is used only if it
                // is an int-based enum.
                var converter = PropertyConverters.Instance[ptype];
                if (converter == null)
                {
                    if (ptype.IsEnum && Enum.GetUnderlyingType(ptype).Equals(typeof(int)))
                        converter = new EnumPropertyConverter(ptype);
                    else
                        continue;
                }
                var attribute = Attribute.GetCustomAttribute(property, typeof(LengthAttribute))
                                as LengthAttribute;
                // Properties without LengthAttribute are left out of the text entirely.
                if (attribute == null) continue;

                _maxLength += attribute.Value;
                list.Add(new Meta(converter, property, attribute.Value));
            }

            _metas = list.ToArray();

            // If this throws while Free or FixedLength is being built, the first use of Parser<T>
            // fails with a TypeInitializationException.
            if (_metas.Length < 1) throw new ApplicationException(string.Format("类型 {0} 中未发现有效成员!", type));

            // Widths 6, 8 and 6 with separator " " give max 20 + 2 = 22 and min 22 - 6 = 16, so
            // the last field may shrink to zero bytes.
            _maxLength += (_metas.Length - 1) * _separator.Length;
            _minLength = _maxLength - _metas[_metas.Length - 1].Length;
        }

        /// <summary>
        /// 将值转换为文本字符串。
        /// </summary>
        private string To(T value)
        {
            var strings = new string[_metas.Length];
            for (var i = 0; i < _metas.Length; i++)
            {
                var meta = _metas[i];
                var fieldText = ToProperty(meta, value);

                // An empty field text is rejected on write.
                if (string.IsNullOrEmpty(fieldText))
                    throw new ParseObjece2TextException(value, meta.Property, "字段的文本不能为空!");

                // The width is checked in encoded bytes, not characters, so multibyte characters
                // count more than once.
                var length = Constants.DefaultEncoding.GetByteCount(fieldText);

                CheckTextLength(meta, value, length, fieldText);

                strings[i] = fieldText;
            }
            return string.Join(_separator, strings);
        }

        private static void CheckTextLength(Meta meta, T value, int length, string fieldText)
        {
            if (length != meta.Length)
                throw new ParseObjece2TextException(value, meta.Property,
                    string.Format("字段的文本长度不正确应当为{0}实际为{1}!FiledText:{2}", meta.Length, length, fieldText));
        }

        /// <summary>
        /// Wraps any read or converter error with the object and property involved.
        /// </summary>
        private static string ToProperty(Meta meta, T value)
        {
            try
            {
                var v = meta.Property.GetValue(value, null);
                return meta.Converter.To(v, meta.Length);
            }
            catch (Exception e)
            {
                throw new ParseObjece2TextException(value, meta.Property, e.Message, e);
            }
        }

        /// <summary>
        /// 将对象集合写入TextWriter中。
        /// </summary>
        public void Write(TextWriter writer, params T[] targets)
        {
            foreach (var target in targets)
                writer.WriteLine(To(target));
        }

        /// <summary>
        /// 将文本转换为T类型的值。
        /// </summary>
        private T From(string text)
        {
            var value = new T();
            var buffer = Constants.DefaultEncoding.GetBytes(text);
            var textLength = buffer.Length;

            // The bounds are compared with the byte length, not the string length.
            if (textLength < _minLength || _maxLength < textLength)
            {
                throw new TextLengthException(string.Format("文本\"{0}\"长度长度必须在[{1},{2}]之间,实际为{3}!",
                    text, _minLength, _maxLength, textLength));
            }

            for (int i = 0, index = 0; i < _metas.Length; i++)
            {
                var meta = _metas[i];
                // The last field takes all remaining bytes. On a 16-byte line with widths 6, 8 and
                // 6 and a space separator, the index reaches 16, so the last field gets 0 bytes.
                var length = i == _metas.Length - 1 ? textLength - index : meta.Length;
                var fieldText = Constants.DefaultEncoding.GetString(buffer, index, length);
                FromProperty(meta, value, text, fieldText, length);
                // The separator bytes are skipped by position and never compared.
                index += meta.Length + _separator.Length;
            }

            return value;
        }

        private static void FromProperty(Meta meta, T value, string text, string fieldText, int length)
        {
            try
            {
                var v = meta.Converter.From(fieldText, length);
                meta.Property.SetValue(value, v, null);
            }
            catch (Exception e)
            {
                throw new ParseText2ObjeceException(text, fieldText, meta.Property, e.Message, e);
            }
        }

        /// <summary>
        /// 从TextReader中读取所有对象。
        /// </summary>
        public T[] ReadAll(TextReader reader)
        {
            var list = new List<T>();
            while (true)
            {
                var line = reader.ReadLine();
                if (line == null) break;
                // Blank lines are skipped; the zero sleep yields the thread's remaining time slice
                // between lines.
                if (line.Length > 0) list.Add(From(line));
                Thread.Sleep(TimeSpan.Zero);
            }
            return list.ToArray();
        }


        /// <summary>
        /// 从textReader得到只且只有一个对象，否则抛出异常。
        /// </summary>
        public T ReadOne(TextReader reader)
        {
            var targets = ReadAll(reader);
            // Requires exactly one non-empty line; all lines are parsed before the count is
            // checked.
            if (targets.Length != 1) throw new TextLinesException(1, targets.Length);
            return targets[0];
        }

        /// <summary>
        /// 从textReader得到第一个对象，读到文件末尾未读到对象则抛出异常。
        /// </summary>
        public T ReadFirst(TextReader reader)
        {
            while (true)
            {
                var line = reader.ReadLine();
                // Reaching the end before any non-empty line throws.
                if (line == null) throw new MissingTextException();
                if (line.Length > 0) return From(line);
                Thread.Sleep(TimeSpan.Zero);
            }
        }

        /// <summary>
        /// 自由文本解析器。
        /// </summary>
        public static Parser<T> Free { get; private set; }
        /// <summary>
        /// 定长文本解析器。
        /// </summary>
        public static Parser<T> FixedLength { get; private set; }

        /// <summary>
        /// Runs once for each closed T, building both parsers eagerly.
        /// </summary>
        static Parser()
        {
            Free = new Parser<T>(" ");
            FixedLength = new Parser<T>(string.Empty);
        }
    }

    /// <summary>
    /// 解析文本错误。
    /// </summary>
    public class ParseText2ObjeceException : ParseTextException
    {
        /// <summary>
        /// 直接调用base。
        /// </summary>
        internal ParseText2ObjeceException(string text, string fieldText, PropertyInfo property, string message)
            : base(string.Format("将文本\"{0}\"中字符串\"{1}\"解析成属性{2}.{3}时发生错误:{4}", text, fieldText, property.DeclaringType.Name, property.Name, message))
        { }

        /// <summary>
        /// 直接调用base。
        /// </summary>
        internal ParseText2ObjeceException(string text, string fieldText, PropertyInfo property, string message, Exception exception)
            : base(string.Format("将文本\"{0}\"中字符串\"{1}\"解析成属性{2}.{3}时发生错误:{4}", text, fieldText, property.DeclaringType.Name, property.Name, message), exception)
        { }
    }
}
