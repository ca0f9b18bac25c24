/*
 * Presents device settings as typed properties over a keyed IDataHandling store. Each getter and
 * setter uses the property name as the key, and each getter casts the stored object back to the
 * property type. Each property also carries an inclusive Address span that matches its encoding:
 * two addresses for IntegerBtyes._2, four for IntegerBtyes._4, three for BCDCode(3) and twenty for
 * GB2312Text(20). Get and Set reach the same store using any key.
 */
using System;

namespace Migrant
{
    public class StaticData :IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, after which every property, Get and Set throws
        /// NullReferenceException.
        /// </summary>
        private IDataHandling _accessor;

        [IntegerEnum(IntegerBtyes._2, typeof(Enum版本选项))]
        [Address(905216, 905217)]
        public Enum版本选项 版本选项
        {
            get { return (Enum版本选项)_accessor["版本选项"]; }
            set { _accessor["版本选项"] = value; }
        }

        [IntegerEnum(IntegerBtyes._4, typeof(Enum系统功能选项))]
        [Address(905218, 905221)]
        public Enum系统功能选项 系统功能选项
        {
            get { return (Enum系统功能选项)_accessor["系统功能选项"]; }
            set { _accessor["系统功能选项"] = value; }
        }

        [Address(905222, 905223)]
        [Integer(IntegerBtyes._2, 3, 15)]
        public int 背光灯时间
        {
            get { return (int)_accessor["背光灯时间"]; }
            set { _accessor["背光灯时间"] = value; }
        }

        [Address(905224, 905225)]
        [Integer(IntegerBtyes._2, 1, 14)]
        public int 对比度
        {
            get { return (int)_accessor["对比度"]; }
            set { _accessor["对比度"] = value; }
        }

        [Address(905226, 905227)]
        [Integer(IntegerBtyes._2, 0, 5)]
        public int 液晶背光亮度
        {
            get { return (int)_accessor["液晶背光亮度"]; }
            set { _accessor["液晶背光亮度"] = value; }
        }

        [Address(905228, 905229)]
        [IntegerEnum(IntegerBtyes._2, typeof (Enum输入法))]
        public Enum输入法 默认输入法
        {
            get { return (Enum输入法)_accessor["默认输入法"]; }
            set { _accessor["默认输入法"] = value; }
        }

        [Integer(IntegerBtyes._2, 0, 7)]
        [Address(905230, 905231)]
        public int 通讯信道
        {
            get { return (int)_accessor["通讯信道"]; }
            set { _accessor["通讯信道"] = value; }
        }

        [Integer(IntegerBtyes._2, 1, 20)]
        [Address(905232, 905233)]
        public int 系统编号
        {
            get { return (int)_accessor["系统编号"]; }
            set { _accessor["系统编号"] = value; }
        }

        [Address(905234, 905237)]
        [Integer(IntegerBtyes._4, 1, 65535)]
        public int 手机编号
        {
            get { return (int)_accessor["手机编号"]; }
            set { _accessor["手机编号"] = value; }
        }

        [BCDCode(3)]
        [Address(905238, 905240)]
        public Code 出厂编号
        {
            get { return (Code)_accessor["出厂编号"]; }
            set { _accessor["出厂编号"] = value; }
        }

        [Address(905984, 906003)]
        [GB2312Text(20)]
        public string 酒店名称
        {
            get { return (string)_accessor["酒店名称"]; }
            set
            {
                // Null is stored as empty text. The padding counts bytes in
                // Constants.DefaultEncoding rather than characters, so that the encoded value
                // reaches 20 bytes. If the encoding uses 2 bytes per Chinese character, "AB酒店" has
                // 4 characters and 6 bytes, so it is padded to 20 - 6 + 4 = 18 characters, which
                // is 20 bytes. Longer values are not cut, and Math.Max keeps the width from going
                // negative.
                value = value ?? string.Empty;
                int length = Constants.DefaultEncoding.GetByteCount(value);
                _accessor["酒店名称"] = value.PadRight(Math.Max(20 - length + value.Length, 0));
            }
        }

        [Address(905748, 905767)]
        [GB2312Text(20)]
        public string 代理商名称
        {
            get { return (string)_accessor["代理商名称"]; }
            set { _accessor["代理商名称"] = value; }
        }

        public StaticData(IDataHandling accessor)
        {
            _accessor = accessor;
        }

        /// <summary>
        /// The cast throws InvalidCastException when the stored object is not a T; a boxed value
        /// type unboxes only to its exact type.
        /// </summary>
        public T Get<T>(string key)
        {
            return (T)_accessor[key];
        }
        public void Set<T>(string key, T value)
        {
            _accessor[key] = value;
        }

        public void Dispose()
        {
            _accessor = null;
        }
    }
}
