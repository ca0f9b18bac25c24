/*
 * Exchanges one command with another process through files and a wake-up signal. Execute writes
 * the request text to a file numbered by _number, resets that number's wait state on the
 * dispatcher, signals through the sender, and waits up to Constants.Interval before reading the
 * response file. After that, CheckHeader compares a parsed response header with the one given at
 * construction.
 */
using System;
using System.IO;

namespace Migrant.Engine
{
    /// <summary>
    /// 通过文件和后台交换一个命令:写TXT\Request{n}.TXT,唤醒后台,等待后台唤醒,读TXT\Respond{n}.TXT(n为接收器编号)。
    /// </summary>
    public class CommandInvoke : ICommandInvoke
    {
        private const string RequestFormat = @"TXT\Request{0}.TXT";
        private const string RespondFormat = @"TXT\Respond{0}.TXT";

        private readonly ISend _sender;
        private readonly Dispatcher _dispatcher;
        private readonly int _number;

        public CommandInvoke(ISend sender, Dispatcher dispatcher, int number, CommandHeader header)
        {
            _sender = sender;
            _dispatcher = dispatcher;
            _number = number;
            Header = header;
        }

        public CommandHeader Header { get; private set; }

        public TextReader Execute(ICommandExample parser, TextWriter builder)
        {
            parser.Request = builder.ToString();
            Tools.WriteStringToFile(Tools.AppendRootPath(string.Format(RequestFormat, _number)), parser.Request);

            // Reset comes before Send so that a wake-up arriving right after the signal is not
            // cleared, and an earlier wake-up cannot satisfy this wait.
            _dispatcher.Reset(_number);
            _sender.Send(_number);
            if (!_dispatcher.Wait(_number, TimeSpan.FromMilliseconds(Constants.Interval)))
                throw new RespondErrorException("后台没有应答!");

            parser.Respond = Tools.ReadStringFromFile(Tools.AppendRootPath(string.Format(RespondFormat, _number)));
            return new StringReader(parser.Respond);
        }

        public void CheckHeader(CommandHeader target)
        {
            if (!Header.Equals(target))
                throw new RespondErrorException(string.Format("应答的头{0}与请求的头{1}不一致!", target, Header));
        }
    }
}
