/*
 * Exception that carries a message about faulty configuration data; Program catches it and shows
 * the message.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 配置数据错误。
    /// </summary>
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message)
            : base(message)
        {
        }
    }
}
