/*
 * Attributes placed on properties, parameters or return values carry the converter used for that
 * item. Each concrete attribute builds its converter in its constructor, so each attribute
 * instance holds its own converter. BytesAttribute always uses BytesConverter; BCDEnumAttribute
 * builds a BCDEnumConverter from a length and an enum type. AllowMultiple is false, so at most one
 * such attribute applies to a member, and Inherited is false, so overrides do not pick it up.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 用于在字段解释时指定特定的数据类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false
        , Inherited = false)]
    public abstract class ItemAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructor, so the converter cannot be swapped after the attribute
        /// exists.
        /// </summary>
        public IItemConvert Converter { get; private set; }
        protected ItemAttribute(IItemConvert converter)
        {
            Converter = converter;
        }
    }

    /// <summary>
    /// 表示一个Bytes[]类型(参考《大容量数据下载》)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false
        , Inherited = false)]
    public class BytesAttribute : ItemAttribute
    {
        /// <summary>
        /// 表示一个Bytes[]类型(参考《大容量数据下载》)
        /// </summary>
        public BytesAttribute()
            : base(new BytesConverter())
        {
        }
    }

    /// <summary>
    /// 本类型用于实现.net中的枚举与给定长度字符之间的转化
    /// </summary>
    /// <remarks>
    /// 模板BytesConverter类的8B+BCD码表示转换为另一种编码表示目标字符的类
    /// 实现枚举BCDEnum与字符之间的转化，枚举为BCDEnum，而不是Code类型，减少枚举包含情况
    /// 比如道岔，具体的GET命令的：(XS110102 = 道岔动作位)，返回值类型与命令参数传入值不同，
    /// 这种类型转化时无法自动转化的，只能自定义枚举实现，改变很小
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false
      , Inherited = false)]
    public abstract class EnumAttribute : ItemAttribute
    {
        /// <summary>
        /// Taking EnumConverter rather than IItemConvert means enum attributes can only carry enum
        /// converters.
        /// </summary>
        protected EnumAttribute(EnumConverter converter)
            : base(converter)
        { 
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false
        , Inherited = false)]
    public class BCDEnumAttribute : EnumAttribute
    {
        public BCDEnumAttribute(int length, Type type)
            :base(new BCDEnumConverter(length, type))
        {
        }
    }
}
