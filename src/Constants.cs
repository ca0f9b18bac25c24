/*
 * Shared settings: a 5000 interval, an 800 default package length, GB2312 as the default text
 * encoding, and the Array type.
 */
using System;
using System.Text;

namespace Migrant
{
    public static class Constants
    {
        public const int Interval = 5000;

        public const int DefaultPackageLength = 800;

        public static readonly Encoding DefaultEncoding = Encoding.GetEncoding("gb2312");

        public static readonly Type ArrayType = typeof(Array);
    }
}
