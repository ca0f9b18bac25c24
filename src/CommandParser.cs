/*
 * Generic base that ties a command's binary parameter type, text parameter type and result type
 * together. The constructor picks converters once by reflection. GetArguments decodes parameters
 * from a request byte array, chaining converters while each decoded object is itself a converter.
 * Invoke resets Waiting and dispatches to the typed subclass Invoke. Execute writes the header and
 * the text parameters, sends them through the task, checks the response header and returns the
 * reader positioned after it. The static readers then pull flags and text from that response.
 */
using System;
using System.IO;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    public abstract class CommandParser<ParametersBitsT, ParametersTextT, ResultBitsT> : ICommandParser, ICommandExample
        where ParametersTextT : class, new()
    {
        /// <summary>
        /// A static field in a generic class exists once per constructed type, so every command
        /// sharing these type arguments shares this buffer; GetOneBoolean locks it for that reason.
        /// </summary>
        private static readonly Char[] _Buffer = new Char[2];

        public object Invoke(ICommandInvoke task, object parameters)
        {
            // Waiting is reset before each call so a value from an earlier response does not carry
            // over; Command.End then overwrites it from the new response.
            Waiting = DefaultWaiting;
            return Invoke(task, (ParametersBitsT)parameters);
        }

        /// <summary>
        /// PDA报文生成器
        /// </summary>
        public IObject2BitsConvert ReturnValueConverter { get; private set; }
        /// <summary>
        /// 命令参数报文解释器
        /// </summary>
        public IBits2ParameterConvert ParametersConverter { get; private set; }

        protected CommandParser()
        {
            var parametersType = typeof(ParametersBitsT);
            // Types assignable to Constants.ArrayType are rejected for parameters here and for
            // results below.
            if (Constants.ArrayType.IsAssignableFrom(parametersType))
                throw new CommandReturnValueDefinitionException(parametersType, "不能解析类型System.Array");

            ParametersConverter = new CompositeItemConverter(parametersType);

            var returnValueType = typeof(ResultBitsT);

            if (Constants.ArrayType.IsAssignableFrom(returnValueType))
                throw new CommandReturnValueDefinitionException(returnValueType, "不能解析类型System.Array");

            // The check is result.IsAssignableFrom(x), so it also matches base types: an object
            // result satisfies the string test first and gets ReturnStringConverter. Order matters
            // for that reason.
            if (returnValueType.IsAssignableFrom(typeof(string)))
                ReturnValueConverter = new ReturnStringConverter();
            else if (returnValueType.IsAssignableFrom(typeof(DateTime)))
                ReturnValueConverter = new BCDDateTime7Converter();
            else if (returnValueType.IsAssignableFrom(typeof(DateTimeAndHint)))
                ReturnValueConverter = new BCDDateTime7AndHintConverter();
            else
                ReturnValueConverter = new CompositeItemConverter(returnValueType);
        }

        /// <summary>
        /// 每个命令由命令解释器负责解析自己的数据
        /// </summary>
        /// <param name="address">命令</param>
        /// <param name="dataLength">命令的长度(不包括命令码LenH LenL)</param>
        /// <param name="request">要读取的数组，数组的前8个字节表示命令的头信息</param>
        /// <returns></returns>
        public Object GetArguments(Code address, int dataLength, byte[] request)
        {
            // startIndex skips the header; endIndex is the exclusive end of the data bytes.
            var startIndex = SerialPortAccessor.HeaderLength;
            var endIndex = SerialPortAccessor.HeaderLength + dataLength;
            try
            {
                Object parameter;
                IBits2ParameterConvert converter = ParametersConverter;
                do
                {
                    // The third argument is an inclusive end index, one less than the next start.
                    parameter = converter.ConvertBits2Object(address, startIndex, startIndex + converter.Length - 1, request);
                    startIndex += converter.Length;
                    // Equality is allowed. With dataLength 10 and a converter of Length 10,
                    // startIndex lands exactly on endIndex and passes.
                    if (startIndex > endIndex)
                        throw new FormatException(string.Format("要解析的命令{0}的参数的长度超过了数组的长度{1}!",
                            Name, endIndex));

                    // If the decoded object is itself a converter, it decodes the next segment, so
                    // one segment can decide how the following one is read; the first
                    // non-converter result is returned.
                    converter = parameter as IBits2ObjectConvert;
                } while (converter != null);

                return parameter;
            }
            catch (ConvertBytesException ex)
            {
                // The data bytes after the header are dumped as hex, 32 per line, so the failing
                // request can be seen in the message.
                var dump = new System.Text.StringBuilder();
                dump.AppendLine();
                var count = 0;
                for (int i = SerialPortAccessor.HeaderLength; i < endIndex; i++)
                {
                    dump.AppendFormat("{0:X2} ", request[i]);
                    count++;
                    if (count % 32 == 0)
                        dump.AppendLine();
                }

                throw new ConvertBytesException(String.Format("解析命令{0}的参数时发生错误!Hint:{1}{2}", Name, ex.Message, dump), ex);
            }
            catch (Exception ex)
            {
                // Other exceptions are wrapped with their full text, stack trace included, not
                // only the message.
                throw new ConvertBytesException(String.Format("解析命令{0}的参数时发生错误!Hint:{1}", Name, ex), ex);
            }
        }

        /// <summary>
        /// 命令的二进制表达
        /// </summary>
        public byte BitsCode { get; set; }

        /// <summary>
        /// 文本命令的字符串文本表达
        /// </summary>
        public string TextCode { get; set; }

        /// <summary>
        /// 命令名
        /// </summary>
        public string Name { get; set; }

        public string RequestExample { get; private set; }
        public string RespondExample { get; private set; }
        public string Request { get; set; }
        public string Respond { get; set; }

        public void GetExample()
        {
            // The path is relative to the current directory, and a missing file throws. Request is
            // cleared while Respond starts out as the response example.
            using (StreamReader reader = new StreamReader(string.Format(@"TXT\Request_{0}.text", Name), Constants.DefaultEncoding))
            {
                Request = string.Empty;
                RequestExample = reader.ReadToEnd();
            }

            using (StreamReader reader = new StreamReader(string.Format(@"TXT\Respond_{0}.text", Name), Constants.DefaultEncoding))
            {
                var result = reader.ReadToEnd();
                RespondExample = result;
                Respond = result;
            }
        }

        /// <summary>
        /// 命令名称
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public bool DefaultWaiting { get; protected set; }
        public bool Waiting { get; set; }

        protected abstract ResultBitsT Invoke(ICommandInvoke task, ParametersBitsT parameters);
        protected abstract ParametersTextT Convert(ParametersBitsT parameters);

        protected TextReader Execute(ICommandInvoke task, ParametersBitsT parameters)
        {
            // Only the writer is disposed here; the returned response reader belongs to the
            // caller, which Command.Invoke disposes.
            using (var request = new StringWriter())
            {
                //命令执行之前的头(C100000003\r\n)
                Parser<CommandHeader>.Free.Write(request, new[] { task.Header });
                //将命令参数的报文写入
                Begin(parameters, request);

                var respond = task.Execute(this, request);

                //处理命令执行结果
                task.CheckHeader(Parser<CommandHeader>.Free.ReadFirst(respond));
                return respond;
            }
        }
        /// <summary>
        /// 命令传送时，参数和返回值处理
        /// </summary>
        /// <param name="parameter">命令中传送的参数</param>
        /// <param name="writer"></param>
        protected virtual void Begin(ParametersBitsT parameter, TextWriter writer)
        {
            // By default the binary parameters go through the subclass's Convert into the text
            // type, which is then written as one record.
            Parse(Convert(parameter), writer);
        }

        protected static void Parse<ParameterT>(ParameterT parameters, TextWriter writer)
           where ParameterT : class, new()
        {
            Parser<ParameterT>.Free.Write(writer, new[] { parameters });
        }

        /// <summary>
        /// 读取布尔类型的值(最后一个字符是'\r')
        /// <remarks>
        /// GET命令返回值为bool型时，返回值长度只能为“1”或“0”
        /// </remarks>
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="ParseTextException">读到的字符既不是"0"也不是"1"</exception>
        /// <exception cref="System.IO.IOException">数据读取出现故障或无法从端口读取数据</exception>
        protected static Boolean GetOneBoolean(TextReader reader)
        {
            lock (_Buffer)
            {
                // Up to two characters are read, the flag and the character after it, but only the
                // first is checked. "1\r" gives true; an empty stream gives '\0' and throws.
                var c = reader.Read(_Buffer, 0, 2) > 0 ? _Buffer[0] : '\0';
                switch (c)
                {
                    case '1':
                        return true;
                    case '0':
                        return false;
                    default:
                        throw new ParseTextException(string.Format("表示Boolean的字符串只能为\"0\"或\"1\"!,而不能为\"{0}\"!", c));
                }
            }
        }

        protected static string GetAll(TextReader reader)
        {
            var text = reader.ReadToEnd();
            // ReadToEnd returns an empty string at end of stream, so this yields string.Empty
            // there too.
            return string.IsNullOrEmpty(text) ? string.Empty : text;
        }

        protected static String GetLine(TextReader reader)
        {
            var line = reader.ReadLine();
            // ReadLine returns null at end of stream; that becomes string.Empty.
            return string.IsNullOrEmpty(line) ? string.Empty : line;
        }
    }
}
