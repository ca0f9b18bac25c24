/*
 * Attribute carrying an inclusive pair of addresses for one property; both bounds are set once by
 * the constructor and are read-only afterwards.
 */
using System;

namespace Migrant
{
    /// <summary>
    /// 数据在点菜机内存中的地址范围(包含结束地址)。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class AddressAttribute : Attribute
    {
        public AddressAttribute(int startAddress, int endAddress)
        {
            StartAddress = startAddress;
            EndAddress = endAddress;
        }

        public int StartAddress { get; private set; }
        /// <summary>
        /// Inclusive, so a range from 0 to 9 covers ten addresses.
        /// </summary>
        public int EndAddress { get; private set; }
    }
}
