using System;

namespace Migrant
{
    /// <summary>
    /// 内部错误异常基类
    /// </summary>
    public class InnerErrorException : Exception
    {
        /// <summary>
        /// 初始化 InnerErrorException 类的新实例.
        /// </summary>
        /// <param name="message"></param>
        public InnerErrorException(string message) : base(message) { }
    }

    /// <summary>
    /// 任务状态不可能出现异常
    /// </summary>
    public class TaskStateImpossibleException : InnerErrorException
    {
        /// <summary>
        /// 初始化 TaskStateImpossibleException 类的新实例.
        /// </summary>
        /// <param name="message"></param>
        internal TaskStateImpossibleException(string message) : base(message) { }
    }
}
