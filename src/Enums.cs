/*
 * Shared enumerations covering a 16-bit permission flag set, option codes, input methods, byte
 * widths for integer fields and one-byte source identifiers.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 权限位。
    /// </summary>
    [Flags]
    public enum Enum权限
    {
        /// <summary>
        /// Each BIT member is one bit, equal to 2 raised to its hex digit, so BITa is bit 10, which
        /// is 1024, and the whole set fits in 16 bits.
        /// </summary>
        BIT0 = 1,
        BIT1 = 2,
        BIT2 = 4,
        BIT3 = 8,
        BIT4 = 16,
        BIT5 = 32,
        BIT6 = 64,
        BIT7 = 128,
        BIT8 = 256,
        BIT9 = 512,
        BITa = 1024,
        BITb = 2048,
        BITc = 4096,
        BITd = 8192,
        BITe = 16384,
        BITf = 32768
    }

    /// <summary>
    /// 版本选项。
    /// </summary>
    public enum Enum版本选项
    {
        测试版本 = 0
    }

    /// <summary>
    /// 等叫选项。
    /// </summary>
    public enum Enum等叫
    {
        即起 = 0,
        叫起 = 1,
        /// <summary>
        /// The whole-order variants use 80 and 81, which keeps them apart from the single-item
        /// values 0 and 1.
        /// </summary>
        全单即起 = 80,
        全单叫起 = 81
    }

    /// <summary>
    /// 系统功能选项。
    /// </summary>
    public enum Enum系统功能选项
    {
        功能1 = 0,
        功能2 = 1
    }

    /// <summary>
    /// 输入法。
    /// </summary>
    public enum Enum输入法
    {
        数字 = 0,
        拼音 = 1
    }

    /// <summary>
    /// 整数字节数。
    /// </summary>
    public enum IntegerBtyes
    {
        /// <summary>
        /// Each value equals its byte count, so casting to int gives a width from 1 to 4.
        /// </summary>
        _1 = 1,
        _2 = 2,
        _3 = 3,
        _4 = 4
    }

    /// <summary>
    /// 长整数字节数。
    /// </summary>
    public enum LongIntegerBtyes
    {
        /// <summary>
        /// Long integer widths go on from 5 to 8 bytes, past the range of IntegerBtyes.
        /// </summary>
        _5 = 5,
        _6 = 6,
        _7 = 7,
        _8 = 8
    }

    /// <summary>
    /// 来源标识。
    /// </summary>
    public enum SourceIdentifier : byte
    {
        /// <summary>
        /// The enum is backed by byte, so each identifier occupies exactly one byte.
        /// </summary>
        PC = 80,
        PDA = 84,
        Moniter = 77
    }
}
