/*
 * Turns an accessor's port and command events into one-line log messages and passes each one to a
 * callback supplied by the caller. Each message starts with the accessor's com number and port
 * name, and messages are produced only while the monitor switch is open. The constructor attaches
 * twelve handlers and Dispose detaches the same twelve, so the accessor's events keep references
 * to this instance until Dispose runs. The com number and port name are copied once in the
 * constructor, so later changes on the accessor do not appear in messages.
 */
using System;
using System.Collections;
using System.Text;

namespace Migrant
{
    public class Log2AccessEventInterceptor : IDisposable
    {
        private readonly byte _com;
        private readonly string _portName;
        private readonly IAccessing _accessor;

        /// <summary>
        /// Read on every event rather than when handlers are attached, so opening or closing the
        /// switch takes effect at once without attaching handlers again.
        /// </summary>
        private readonly IMonitorSwitch _monitorSwitch;

        /// <summary>
        /// Receives each message already ending in "\r\n".
        /// </summary>
        private readonly Action<string> _actionShowMessage;

        public Log2AccessEventInterceptor(IAccessing accessor, IMonitorSwitch monitorSwitch, Action<string> actionShowMessage)
        {
            _accessor = accessor;
            _monitorSwitch = monitorSwitch;
            _actionShowMessage = actionShowMessage;
            _com = accessor.Com;
            _portName = accessor.PortName;
            _accessor.OnClearInbuffer += OnClearInbuffer;
            _accessor.OnClearOutbuffer += OnClearOutbuffer;
            _accessor.OnPortStateChanged += OnPortStateChanged;
            _accessor.OnResumed += OnResumed;
            _accessor.OnSuspended += OnSuspended;
            _accessor.OnReadHeaderErrorByte += OnReadHeaderErrorByte;
            _accessor.OnLink += OnLink;
            _accessor.OnDeLinked += OnDeLinked;
            _accessor.OnExecuted += OnExecuted;
            _accessor.OnRespondError += OnRespondError;
            _accessor.OnIdle += OnIdle;
            _accessor.OnPop += OnPop;
        }

        private void OnReadHeaderErrorByte(byte content)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            // The byte is printed as two lowercase hex digits; for example, 10 becomes "0a".
            string message = string.Format("{0}/{1} - <Read Header Error> Error:{2:x2}\r\n", _com, _portName, content);
            _actionShowMessage(message);
        }

        private void OnSuspended()
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            // A suspension is reported as the start of a download, and OnResumed reports its end.
            string message = string.Format("{0}/{1} - <Begin Download>\r\n", _com, _portName);
            _actionShowMessage(message);
        }

        private void OnResumed()
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string message = string.Format("{0}/{1} - <End Download>\r\n", _com, _portName);
            _actionShowMessage(message);
        }

        private void OnPortStateChanged(bool isOpen)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string message = isOpen ? string.Format("{0}/{1} - <Open Port>\r\n", _com, _portName) : string.Format("{0}/{1} - <Close Port>\r\n", _com, _portName);
            _actionShowMessage(message);
        }

        /// <summary>
        /// Link, Pop and Idle results share one format through On and differ only in the command
        /// name.
        /// </summary>
        private void OnLink(ReturnInfomation result)
        {
            On("Link", result);
        }

        private void OnDeLinked()
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string message = string.Format("{0}/{1} - <DeLinked> \r\n", _com, _portName);
            _actionShowMessage(message);
        }

        private void OnPop(ReturnInfomation result)
        {
            On("Pop", result);
        }

        private void OnIdle(ReturnInfomation result)
        {
            On("Idle", result);
        }

        private void On(string commandName, ReturnInfomation result)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            // With no error this slot stays empty, which gives two spaces after the tag, as in
            // "3/COM3 - <Link>  Address:<Null> Hint:..."; result.Message fills the Hint slot.
            string error = result.HasError ? "HasError" : string.Empty;
            string address = result.Address == null ? "<Null>" : result.Address.ToString();
            string message = string.Format("{0}/{1} - <{2}> {3} Address:{4} Hint:{5}\r\n", _com, _portName, commandName, error, address, result.Message);
            _actionShowMessage(message);
        }

        private void OnExecuted(CommandResult information, TimeSpan time)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string error = information.HasError ? "HasError" : string.Empty;
            string address = information.Address == null ? "<Null>" : information.Address.ToString();
            // The time uses TimeSpan's default text, the parameters are flattened by Convert, and
            // a null Result prints "<Null>".
            string message = string.Format("{0}/{1} - <Excute> {2} Address:{3} Code:{4} Time:{5} Parameters:{6} Reault:{7}\r\n", _com, _portName, error, address, information.Code, time, Convert(information.Parameters), information.Result ?? "<Null>");
            _actionShowMessage(message);
        }

        /// <summary>
        /// Flattens parameters into text separated by "/". Null gives "&lt;No Parameters&gt;", and
        /// a string or other non-enumerable value gives "/" followed by its text. An enumerable is
        /// walked item by item, and nested enumerables are walked recursively. For example, new
        /// object[] { 1, null, new[] { 2, 3 } } gives "/1/&lt;Null&gt;/2/3", and an empty
        /// collection gives "".
        /// </summary>
        private static string Convert(object content)
        {
            if (content == null)
            {
                return "<No Parameters>";
            }
            // Strings are IEnumerable of chars, so they are excluded here to print as one value
            // rather than one character at a time.
            var contents = content is string ? null : content as IEnumerable;
            if (contents == null)
            {
                return "/" + content ?? "<Null>";
            }
            var result = new StringBuilder();
            foreach (object item in contents)
            {
                var array = item as IEnumerable;
                if (array != null)
                {
                    result.Append(Convert(array));
                }
                else
                {
                    result.Append("/" + (item ?? "<Null>"));
                }
            }
            return result.ToString();
        }

        private void OnRespondError(string content)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string message = string.Format("{0}/{1} - <Raspond Error> Hint:{2}\r\n", _com, _portName, content);
            _actionShowMessage(message);
        }

        private void OnClearOutbuffer(int numberOfBytes)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string message = string.Format("{0}/{1} - <Clear Outbuffer> Count:{2}\r\n", _com, _portName, numberOfBytes);
            _actionShowMessage(message);
        }

        private void OnClearInbuffer(int numberOfBytes)
        {
            if (!_monitorSwitch.IsOpen)
            {
                return;
            }
            string message = string.Format("{0}/{1} - <Clear Inbuffer> Count:{2}\r\n", _com, _portName, numberOfBytes);
            _actionShowMessage(message);
        }

        #region IDisposable 成员

        /// <summary>
        /// Detaches the same twelve handlers the constructor attached, after which this instance
        /// produces no more messages.
        /// </summary>
        public void Dispose()
        {
            _accessor.OnClearInbuffer -= OnClearInbuffer;
            _accessor.OnClearOutbuffer -= OnClearOutbuffer;
            _accessor.OnLink -= OnLink;
            _accessor.OnDeLinked -= OnDeLinked;
            _accessor.OnExecuted -= OnExecuted;
            _accessor.OnRespondError -= OnRespondError;
            _accessor.OnIdle -= OnIdle;
            _accessor.OnPop -= OnPop;
            _accessor.OnPortStateChanged -= OnPortStateChanged;
            _accessor.OnResumed -= OnResumed;
            _accessor.OnSuspended -= OnSuspended;
            _accessor.OnReadHeaderErrorByte -= OnReadHeaderErrorByte;
        }

        #endregion
    }
}
