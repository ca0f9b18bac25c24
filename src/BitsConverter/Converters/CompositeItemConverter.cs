/*
 * Converts between a byte buffer and an object whose public instance properties carry an
 * ItemAttribute, placing each marked property's converter output one after another. The
 * constructor calls Record, which builds a property-to-converter map for the type once and caches
 * it in the static _Mapping. Record also passes the sum of the converter lengths to the base as
 * this item's length. Both conversion methods walk that cached map in the dictionary's enumeration
 * order, advancing startIndex by each converter's length, so they depend on the constructor having
 * run for the type first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Linq;

namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 复合项转换器，包含复合属性的项转换器。
    /// </summary>
    public class CompositeItemConverter : ItemConverter
    {
        /// <summary>
        /// Static cache of type to marked properties and their converters, shared by every instance
        /// and filled only by Record.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<PropertyInfo, IItemConvert>> _Mapping 
            = new Dictionary<Type, Dictionary<PropertyInfo, IItemConvert>>();

        /// <summary>
        /// 用指定的类型创建一个可以将Bits的数据转换为该类型的对象，或将该类型的对象转换为Bit的转换器。
        /// </summary>
        /// <param name="type">指定的类型，支持Bits类型，字符串类型等基本类型和复合项类型（复合类型包含的属性都要有[:ItemAttribute]）</param>
        public CompositeItemConverter(Type type)
            : base(type, Record(type))
        { }

        /// <summary>
        /// Returns the total byte length for the type, building its map only on first use; for
        /// example, converters of lengths 4 and 20 give 24.
        /// </summary>
        private static int Record(Type type)
        {
            Dictionary<PropertyInfo, IItemConvert> propertys;
            if (_Mapping.ContainsKey(type))
                propertys = _Mapping[type];
            else
            {
                propertys = new Dictionary<PropertyInfo, IItemConvert>();

                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    var ptype = property.PropertyType;
                    // Properties whose type equals Constants.ArrayType are rejected even before
                    // their attribute is looked at.
                    if (Constants.ArrayType.Equals(ptype))
                        throw new ConvertBytesException(string.Format("属性:{0}不能为System.Array!", property));

                    var attribute = Tools.GetAttribute<ItemAttribute>(property);

                    // Properties without an ItemAttribute are skipped and take no bytes.
                    if (attribute == null) continue;

                    var c = attribute.Converter;
                    var ct = c.Type;

                    // The property type must equal the converter's Type exactly, so a base type or
                    // subtype throws here.
                    if (!ptype.Equals(ct))
                        throw new ConvertBytesException(string.Format("属性:{0}的类型应该为{1}!", property, ct));

                    propertys.Add(property, c);
                }
                // The map is stored only after every property passes, so a throw above caches
                // nothing and the next construction scans again.
                _Mapping[type] = propertys;
            }

            // A type with no marked properties yields length 0.
            int length = 0;
            foreach (var converter in propertys.Values)
                length += converter.Length;

            return length;
        }

        /// <summary>
        /// 将Bits的指定区域转换为本项包含的项的值。
        /// </summary>
        public override object ConvertBits2Object(int startIndex, byte[] request)
        {
            var properties = _Mapping[Type];
            // Builds a diagnostic header of type, start index and each converter length, such as
            // "~4~20:", used only as the message when a property fails.
            var r = new StringBuilder();
            r.AppendLine();
            r.AppendFormat("{0} Index:{1}", Type, startIndex);
            foreach (var property in properties)
            {
                r.Append("~");
                r.Append(property.Value.Length);
            }
            r.Append(":");
            // Needs a public parameterless constructor on Type.
            var result = Activator.CreateInstance(Type);
            foreach (var kvp in properties)
            {
                try
                {
                    var p = kvp.Key;
                    IBits2ObjectConvert c = kvp.Value;
                    object value;
                    // If a converter returns another IBits2ObjectConvert, that result decodes the
                    // following bytes, until a plain value comes back; a 2-byte converter
                    // returning a 4-byte one consumes 6 bytes.
                    do
                    {
                        // The end index is inclusive, start plus Length minus one.
                        value = c.ConvertBits2Object((Code)0L, startIndex, startIndex + c.Length - 1, request);
                        startIndex += c.Length;
                        c = value as IBits2ObjectConvert;
                    }
                    while (c != null);

                    p.SetValue(result, value, null);
                }
                catch (Exception e)
                {
                    // Any failure is rethrown with the diagnostic header as message and the
                    // original as inner exception.
                    throw new ApplicationException(r.ToString(), e);
                }

            }
            return result;
        }

        /// <summary>
        /// 将当前项中包含的项对象的值按顺序放到Bits的指定的位置中去。
        /// </summary>
        public override int ConvertObject2Bits(object value, int startIndex, byte[] request)
        {
            // A null value writes nothing but still reports Length, so the caller advances past
            // the slot.
            if (value == null) return Length;

            if (!Type.IsInstanceOfType(value))
                throw new ConvertBytesException(string.Format("类型不一致:应为{0},实际为{1}!", Type, value.GetType()));

            int resultLength = 0;
            var propertys = _Mapping[Type];

            foreach (var kp in propertys)
            {
                var p = kp.Key;
                var c = kp.Value;

                var pv = p.GetValue(value, null);

                // The length each converter reports is what advances the position and makes up the
                // returned total.
                var cLength = c.ConvertObject2Bits(pv, startIndex, request);
                startIndex += cLength;
                resultLength += cLength;
            }

            return resultLength;
        }
    }
}
