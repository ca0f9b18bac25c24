/*
 * Subscribes to a receiver's link, unlink, resume and suspend events and calls the matching action
 * with the receiver number. Dispose removes all four handlers.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 把接收器的连接和下载状态交给界面(参数为接收器的编号)。
    /// </summary>
    public class StatesEventInterceptor : IDisposable
    {
        private readonly IAccessing _accessor;
        /// <summary>
        /// Receiver number, read once in the constructor and passed to every action.
        /// </summary>
        private readonly byte _com;
        private readonly Action<byte> _actionLink;
        private readonly Action<byte> _actionDeLink;
        private readonly Action<byte> _actionResume;
        private readonly Action<byte> _actionSuspend;

        public StatesEventInterceptor(IAccessing accessor, Action<byte> actionLink, Action<byte> actionDeLink,
                                      Action<byte> actionResume, Action<byte> actionSuspend)
        {
            _accessor = accessor;
            _com = accessor.Com;
            _actionLink = actionLink;
            _actionDeLink = actionDeLink;
            _actionResume = actionResume;
            _actionSuspend = actionSuspend;
            // Handlers are attached as soon as the object exists, and the actions run on whatever
            // thread raises the event.
            _accessor.OnLink += OnLink;
            _accessor.OnDeLinked += OnDeLinked;
            _accessor.OnResumed += OnResumed;
            _accessor.OnSuspended += OnSuspended;
        }

        /// <summary>
        /// The ReturnInfomation argument is ignored; only the receiver number is passed on.
        /// </summary>
        private void OnLink(ReturnInfomation result)
        {
            _actionLink(_com);
        }

        private void OnDeLinked()
        {
            _actionDeLink(_com);
        }

        private void OnResumed()
        {
            _actionResume(_com);
        }

        private void OnSuspended()
        {
            _actionSuspend(_com);
        }

        public void Dispose()
        {
            _accessor.OnLink -= OnLink;
            _accessor.OnDeLinked -= OnDeLinked;
            _accessor.OnResumed -= OnResumed;
            _accessor.OnSuspended -= OnSuspended;
        }
    }
}
