using System.IO;
using System.Linq;

namespace Migrant.Tests
{
    /// <summary>
    /// Plays the back office for one command: keeps the request text and answers with the
    /// request's header line followed by the given lines (each ended by "\r").
    /// </summary>
    public class FakeBackOffice : ICommandInvoke
    {
        /// <summary>
        /// Each answer line ends with "\r"; the header line is added in front when a request is
        /// answered.
        /// </summary>
        private readonly string _answer;

        public FakeBackOffice(string command, int pda, params string[] answerLines)
        {
            Header = new CommandHeader { 命令 = command, 点菜机机号 = new Code(pda) };
            _answer = string.Concat(answerLines.Select(line => line + "\r"));
        }

        public CommandHeader Header { get; private set; }

        /// <summary>The request text the command wrote (header line included).</summary>
        public string Request { get; private set; }

        public TextReader Execute(ICommandExample parser, TextWriter builder)
        {
            // The writer holds everything the command wrote, header line included.
            Request = builder.ToString();
            var respond = new StringWriter();
            // The answer starts with the same header, so CheckHeader passes unless the command
            // expects another one.
            Parser<CommandHeader>.Free.Write(respond, Header);
            return new StringReader(respond + _answer);
        }

        public void CheckHeader(CommandHeader target)
        {
            if (!Header.Equals(target))
                throw new RespondErrorException("wrong header");
        }

        /// <summary>The request lines after the header line.</summary>
        public string[] RequestLines
        {
            // Drops the header line, the '\r' endings and empty lines such as the one after the
            // final "\n".
            get { return Request.Split('\n').Skip(1).Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray(); }
        }

        /// <summary>Runs a command as the accessor does: PDA data → arguments → invoke → bits result.</summary>
        public byte[] Run(ICommandParser parser, params byte[] data)
        {
            // Eight leading zero bytes take the place of the frame header; GetArguments is given
            // only the data length.
            var request = new byte[8 + data.Length];
            data.CopyTo(request, 8);
            var arguments = parser.GetArguments(Header.点菜机机号, data.Length, request);
            var result = parser.Invoke(this, arguments);
            // Assumes the converted result fits in 4096 bytes.
            var buffer = new byte[4096];
            var length = parser.ReturnValueConverter.ConvertObject2Bits(result, 0, buffer);
            return buffer.Take(length).ToArray();
        }
    }
}
