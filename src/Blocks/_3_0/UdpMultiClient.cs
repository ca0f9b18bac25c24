/*
 * Describes a Bits做法 record as five attributed properties: a BCD code of size 2, a GB2312 string
 * of size 20, a mnemonic code of size 10, a decimal, and a trailing Ignore(1) field.
 */
using System;
using System.Net.Sockets;

namespace Migrant.Blocks._3_0
{
    public class Bits做法
    {
        [BCDCode(2)]
        public Code 编号
        {
            get;
            set;
        }

        [GB2312(20)]
        public string 名称
        {
            get;
            set;
        }

        [GB2312WithLatinDigitalAndSpace(10)]
        public MixedMnemonicCode 助记码
        {
            get;
            set;
        }

        [Decimal(3, 1, 2)]
        public decimal 加价金额
        {
            get;
            set;
        }

        [Ignore(1)]
        public object Ignore
        {
            get;
            set;
        }
    }
}
