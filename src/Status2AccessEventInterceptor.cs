/*
 * Turns the events of an IAccessing into status text. The constructor subscribes a handler to each
 * of eleven events, and every handler formats one line, prefixed with the com number and port
 * name, and passes it to the supplied callback. Link and Pop results share one formatter, and
 * executed commands have their parameters flattened into slash-separated text. Dispose detaches
 * the same eleven handlers; until it runs, the accessor's events keep a reference to this instance
 * and keep delivering lines.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace Migrant
{
    public class Status2AccessEventInterceptor : IDisposable
    {
        private readonly byte _com;
        private readonly string _portName;
        private readonly IAccessing _accessor;
        private readonly Action<string> _actionShowStatus;

        public Status2AccessEventInterceptor(IAccessing accessor, Action<string> actionShowStatus)
        {
            _accessor = accessor;
            _actionShowStatus = actionShowStatus;
            // Com and PortName are read once here, so a later change on the accessor does not
            // alter the prefix.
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
            _accessor.OnPop += OnPop;
        }

        private void OnReadHeaderErrorByte(byte content)
        {
            // x2 prints the byte as two lowercase hex digits; for example, 10 becomes 0a.
            var status = string.Format("{0}/{1} - <Read Header Error> Error:{2:x2}", _com, _portName, content);
            _actionShowStatus(status);
        }

        /// <summary>
        /// Suspending is reported as the start of a download, and OnResumed reports its end.
        /// </summary>
        private void OnSuspended()
        {
            var status = string.Format("{0}/{1} - <Begin Download>", _com, _portName);
            _actionShowStatus(status);
        }

        private void OnResumed()
        {
            var status = string.Format("{0}/{1} - <End Download>", _com, _portName);
            _actionShowStatus(status);
        }

        private void OnPortStateChanged(bool isOpen)
        {
            var status = isOpen ?
                string.Format("{0}/{1} - <Open Port>", _com, _portName) :
                string.Format("{0}/{1} - <Close Port>", _com, _portName);

            _actionShowStatus(status);
        }

        private void OnLink(ReturnInfomation result)
        {
            On("Link", result);
        }

        private void OnDeLinked()
        {
            var status = string.Format("{0}/{1} - <DeLinked>", _com, _portName);
            _actionShowStatus(status);
        }

        private void OnPop(ReturnInfomation result)
        {
            On("Pop", result);
        }

        private void On(string commandName, ReturnInfomation result)
        {
            // An empty error marker leaves a double space before Address, and a null Address is
            // shown as <Null>.
            var hasError = result.HasError ? "HasError" : string.Empty;
            var address = result.Address == null ? "<Null>" : result.Address.ToString();
            var status = string.Format("{0}/{1} - <{2}> {3} Address:{4} Hint:{5}", _com, _portName, commandName, hasError, address, result.Message);
            _actionShowStatus(status);
        }

        /// <summary>
        /// A null Result is shown as &lt;Null&gt;, and Parameters go through Convert.
        /// </summary>
        private void OnExecuted(CommandResult information, TimeSpan time)
        {
            var status = string.Format("{0}/{1} - <Excute> {2} Address:{3} Code:{4} Parameters:{5} Reault:{6}",
                                       _com,
                                       _portName,
                                       information.HasError ? "HasError" : string.Empty,
                                       information.Address,
                                       information.Code,
                                       Convert(information.Parameters),
                                       information.Result == null ? "<Null>" : information.Result);

            _actionShowStatus(status);
        }

        /// <summary>
        /// Builds slash-prefixed text from the parameters and descends into nested collections; for
        /// example, object[] { 1, "ab", new[] { 2, 3 }, null } gives /1/ab/2/3/&lt;Null&gt;.
        /// </summary>
        private static string Convert(object content)
        {
            if (content == null)
                return "<No Parameters>";

            // Strings are excluded so they stay whole rather than being split into characters; a
            // nested string is recursed into and arrives here as a single value.
            var e = content is string ? null : content as System.Collections.IEnumerable;
            if (e == null)
                return "/" + content == null ? "<Null>" : "/" + content;

            var builder = new StringBuilder();
            foreach (var item in e)
            {
                var m = item as System.Collections.IEnumerable;
                if (m != null)
                    builder.Append(Convert(m));
                else
                    builder.Append("/" + (item ?? "<Null>"));
            }
            return builder.ToString();
        }

        private void OnRespondError(string content)
        {
            var status = string.Format("{0}/{1} - <Raspond Error> Hint:{2}", _com, _portName, content);
            _actionShowStatus(status);
        }

        private void OnClearOutbuffer(int numberOfBytes)
        {
            var status = string.Format("{0}/{1} - <Clear Outbuffer> Count:{2}", _com, _portName, numberOfBytes);
            _actionShowStatus(status);
        }

        private void OnClearInbuffer(int numberOfBytes)
        {
            var status = string.Format("{0}/{1} - <Clear Inbuffer> Count:{2}", _com, _portName, numberOfBytes);
            _actionShowStatus(status);
        }

        /// <summary>
        /// Removes exactly the handlers the constructor added, after which the callback receives no
        /// more lines.
        /// </summary>
        public void Dispose()
        {
            _accessor.OnClearInbuffer -= OnClearInbuffer;
            _accessor.OnClearOutbuffer -= OnClearOutbuffer;
            _accessor.OnLink -= OnLink;
            _accessor.OnDeLinked -= OnDeLinked;
            _accessor.OnExecuted -= OnExecuted;
            _accessor.OnRespondError -= OnRespondError;
            _accessor.OnPop -= OnPop;
            _accessor.OnPortStateChanged -= OnPortStateChanged;
            _accessor.OnResumed -= OnResumed;
            _accessor.OnSuspended -= OnSuspended;
            _accessor.OnReadHeaderErrorByte -= OnReadHeaderErrorByte;
        }
    }
}
