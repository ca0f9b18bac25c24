/*
 * Byte values that name each command type, with Poll at zero and the rest between 128 and 147.
 */
namespace Migrant
{
    /// <summary>
    /// 命令代码。
    /// </summary>
    public static class CommandCodes
    {
        public const byte Poll = 0;
        public const byte Configure = 128;
        public const byte Erasure = 144;
        public const byte Write = 145;
        public const byte Read = 146;
        public const byte Update = 147;
    }
}
