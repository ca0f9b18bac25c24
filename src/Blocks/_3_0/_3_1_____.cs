/*
 * Describes one dish record in bit form, where each property's attribute picks the converter and
 * width for that field: BCD codes, GB2312 text, a scaled decimal price, a one-byte enum flag, a
 * byte count, a fixed array of 15 method codes, a mixed mnemonic code and ignored padding spans.
 */
using System;
using Migrant;

using Migrant.Blocks.Base;


namespace Migrant.Blocks._3_0
{
    public class Bits菜品 
    {
        /// <summary>
        /// Preallocates all 15 slots so the array already matches the StaticArray length declared
        /// on 做法 before any entry is filled.
        /// </summary>
        public Bits菜品()
        {
            做法 = new Bits2Bytes编号[15];
        }

        [BCDCode(4)]
        public Code 编号
        {
            get
            {
                return _编号;
            }
            set
            {
                _编号 = value;
            }
        }
        private Code _编号;



        [BCDCode(2)]
        public Code 类别编号
        {
            get
            {
                return _类别编号;
            }
            set
            {
                _类别编号 = value;
            }
        }
        private Code _类别编号;



        [GB2312(20)]
        public String 名称
        {
            get
            {
                return _名称;
            }
            set
            {
                _名称 = value;
            }
        }
        private String _名称;




        [Decimal(3, 1, 2)]
        public Decimal 单价
        {
            get
            {
                return _单价;
            }
            set
            {
                _单价 = value;
            }
        }
        private Decimal _单价;



        /// <summary>
        /// Ignore(1) attaches an IgnoreConverter of length 1, so this slot is a skipped span rather
        /// than a data field.
        /// </summary>
        [Ignore(1)]
        public Object Ignore1
        {
            get
            {
                return _Ignore1;
            }
            set
            {
                _Ignore1 = value;
            }
        }
        private Object _Ignore1;




        [GB2312(4)]
        public String 单位
        {
            get
            {
                return _单位;
            }
            set
            {
                _单位 = value;
            }
        }
        private String _单位;


        [GB2312(4)]
        public String 重量单位
        {
            get
            {
                return _重量单位;
            }
            set
            {
                _重量单位 = value;
            }
        }
        private String _重量单位;



        /// <summary>
        /// The enum flag is stored as a one-byte integer through IntegerEnum, so its values have to
        /// fit in a byte.
        /// </summary>
        [IntegerEnum(IntegerBtyes._1, typeof(Enum菜品标记))]
        public Enum菜品标记 菜品标记
        {
            get
            {
                return _菜品标记;
            }
            set
            {
                _菜品标记 = value;
            }
        }
        private Enum菜品标记 _菜品标记;



        [Byte]
        public Byte 做法数量
        {
            get
            {
                return _做法数量;
            }
            set
            {
                _做法数量 = value;
            }
        }
        private Byte _做法数量;


        /// <summary>
        /// An array assigned here should keep 15 elements, the count that both the constructor and
        /// the StaticArray attribute use.
        /// </summary>
        [StaticArray(typeof(Bits2Bytes编号), 15)]
        public Bits2Bytes编号[] 做法
        {
            get
            {
                return _做法;
            }
            set
            {
                _做法 = value;
            }
        }
        private Bits2Bytes编号[] _做法;

        /// <summary>
        /// The mnemonic code takes GB2312 text mixed with Latin letters, digits and spaces, in a
        /// width of 10.
        /// </summary>
        [GB2312WithLatinDigitalAndSpace(10)]
        public MixedMnemonicCode 助记码
        {
            get
            {
                return _助记码;
            }
            set
            {
                _助记码 = value;
            }
        }
        private MixedMnemonicCode _助记码;


        /// <summary>
        /// A reserved span of length 4, also handled by IgnoreConverter.
        /// </summary>
        [Ignore(4)]
        public Object 保留
        {
            get
            {
                return _保留;
            }
            set
            {
                _保留 = value;
            }
        }
        private Object _保留;

    }
}
