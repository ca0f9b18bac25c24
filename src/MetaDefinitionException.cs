/*
 * Base for errors in a type's metadata definition; its protected constructor lets only subclasses
 * create it.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 类型的元数据定义错误。
    /// </summary>
    public class MetaDefinitionException : Exception
    {
        protected MetaDefinitionException(string message)
            : base(message)
        {
        }
    }
}
