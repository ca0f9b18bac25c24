/*
 * Static helpers shared across the program: attribute lookup by reflection, reading an assembly's
 * file version, integer powers, whole-file text reads and writes in Constants.DefaultEncoding,
 * building paths from the application base directory, filling byte ranges, and a get-or-create
 * dictionary extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Migrant
{
    public static class Tools
    {
        /// <summary>
        /// 获取定制特性
        /// </summary>
        /// <typeparam name="AttributeT"></typeparam>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static AttributeT GetAttribute<AttributeT>(ParameterInfo parameter) where AttributeT : Attribute
        {
            // GetCustomAttribute returns null when the attribute is absent and throws when more
            // than one matching attribute is present.
            return Attribute.GetCustomAttribute(parameter, typeof(AttributeT)) as AttributeT;
        }

        public static AttributeT GetAttribute<AttributeT>(MemberInfo method) where AttributeT : Attribute
        {
            return Attribute.GetCustomAttribute(method, typeof(AttributeT)) as AttributeT;
        }

        public static AttributeT GetAttribute<AttributeT>(PropertyInfo property) where AttributeT : Attribute
        {
            return Attribute.GetCustomAttribute(property, typeof(AttributeT)) as AttributeT;
        }

        /// <summary>
        /// 获取定制特性
        /// </summary>
        /// <typeparam name="AttributeT"></typeparam>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static AttributeT GetAttribute<AttributeT>(Assembly assembly) where AttributeT : Attribute
        {
            return Attribute.GetCustomAttribute(assembly, typeof(AttributeT)) as AttributeT;
        }

        /// <summary>
        /// 获取定制特性
        /// </summary>
        /// <typeparam name="AttributeT"></typeparam>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static AttributeT[] GetAttributes<AttributeT>(ParameterInfo parameter) where AttributeT : Attribute
        {
            // Inherited attributes are not searched because the last argument is false.
            return Attribute.GetCustomAttributes(parameter, typeof(AttributeT), false) as AttributeT[];
        }
        /// <summary>
        /// 获取程序集文件的版本号
        /// </summary>
        /// <returns></returns>
        public static string GetEntryFileVersion()
        {
            return GetFileVersion(Assembly.GetEntryAssembly());
        }

        /// <summary>
        /// 获取程序集文件的版本号
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetFileVersion<T>()
        {
            return GetFileVersion(typeof(T).Assembly);
        }

        /// <summary>
        /// 获取程序集文件的版本号
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static string GetFileVersion(Assembly assembly)
        {
            var attribute = GetAttribute<AssemblyFileVersionAttribute>(assembly);
            // Returns null when the assembly has no AssemblyFileVersionAttribute.
            return attribute == null ? null : attribute.Version;
        }

        /// <summary>
        /// 表示数组arry是否为空
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static bool IsNullorEmpty(Array array)
        {
            return array == null || array.Length == 0;
        }

        /// <summary>
        /// 计算指数
        /// </summary>
        /// <param name="x">底数</param>
        /// <param name="y">次方</param>
        /// <returns></returns>
        public static Int32 Power(Int32 x, Int32 y)
        {
            // Repeated multiplication: y of zero or less returns 1, and Power(10, 2) is 100, which
            // DecimalConverter uses. Results beyond Int32 overflow, and in an unchecked context
            // they wrap silently.
            Int32 result = 1;
            for (int i = 0; i < y; i++)
                result *= x;

            return result;
        }

        /// <summary>
        /// 计算指数
        /// </summary>
        /// <param name="x">底数</param>
        /// <param name="y">次方</param>
        /// <returns></returns>
        public static Int64 Power(Int64 x, Int64 y)
        {
            Int64 result = 1;
            // Same loop as the Int32 version; the int counter is compared against the Int64
            // exponent.
            for (int i = 0; i < y; i++)
                result *= x;

            return result;
        }

        /// <summary>
        /// 读取文本文件的全部文本
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ReadStringFromFile(string fileName)
        {

            using (StreamReader reader = new StreamReader(fileName, Constants.DefaultEncoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 写入整个文本文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="content"></param>
        public static void WriteStringToFile(string fileName, string content)
        {
            // Passing false for append replaces any existing file content.
            using (StreamWriter writer = new StreamWriter(fileName, false, Constants.DefaultEncoding))
            {
                writer.Write(content);
            }
        }

        /// <summary>
        /// 把当前根目录追加到文件名之前
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>带有根目录的文件名</returns>
        public static string AppendRootPath(string fileName)
        {
            // A backslash is always inserted between the base directory and the file name.
            return AppDomain.CurrentDomain.BaseDirectory + @"\" + fileName;
        }

        public static void Clear(byte[] bits, int startIndex, int length)
        {
            Fill(0, startIndex, length, bits);
        }

        public static void Fill(byte value, int startIndex, int length, byte[] data)
        {
            // The end is clamped to the array length, so an overlong range is cut short: Fill(0,
            // 6, 5, data) on 8 bytes writes only indexes 6 and 7.
            for (int i = startIndex, l = Math.Min(startIndex + length, data.Length); i < l; i++)
                data[i] = value;
        }

        public static ValueT GetOrCreateValue<KeyT, ValueT>(this IDictionary<KeyT, ValueT> mapping, KeyT key) where ValueT : new()
        {
            if (!mapping.ContainsKey(key))
                mapping.Add(key, default(ValueT) == null ? new ValueT() : default(ValueT));

            return mapping[key];
        }
    }
}
