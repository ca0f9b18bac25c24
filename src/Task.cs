/*
 * Serves as the base for jobs run together with another process. Execute runs postRequest with the
 * parameter and then processResult while holding TheLock, so two Execute calls on one instance
 * never interleave. PostMessage sends a MessageCode number through the same sender.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 发给后台的消息代码。
    /// </summary>
    public enum MessageCode
    {
        BeginProcessBitsAndWriteResult = 100,
        End = 101
    }

    /// <summary>
    /// 与后台配合执行的任务。
    /// </summary>
    public abstract class Task
    {
        private readonly ISend _sender;

        protected Task(ISend sender, string name)
        {
            _sender = sender;
            Name = name;
            TheLock = new object();
        }

        public string Name { get; private set; }

        public object TheLock { get; private set; }

        protected void Execute<P, R>(P parameter, Action<P> postRequest, Func<R> processResult)
        {
            lock (TheLock)
            {
                postRequest(parameter);
                // The value returned by processResult is discarded.
                processResult();
            }
        }

        public void PostMessage(MessageCode code)
        {
            _sender.Send((int)code);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
