namespace Migrant
{
    /// <summary>
    /// 字节流包装器
    /// 
    /// <remarks>
    /// 主要用于减少内存分配失败的次数.
    /// </remarks>
    /// </summary>
    public class BufferWraper
    {
        /// <summary>
        /// Reused across calls and never shrunk. The array handed out may be longer than requested,
        /// so callers must track the real length themselves.
        /// </summary>
        private byte[] _buffer;

        /// <summary>
        /// 初始化 BufferWraper 类的新实例.
        /// </summary>
        /// <param name="length"></param>
        public BufferWraper(int length)
        {
            _buffer = new byte[length];
        }

        /// <summary>
        /// 获得一个长度足够的的字节数组.
        /// </summary>
        /// <param name="length">所需数组的长度</param>
        /// <returns></returns>
        public byte[] Get(int length)
        {
            // On growth the old contents are dropped. Otherwise the previous bytes are still
            // there.
            if (length > _buffer.Length)
                _buffer = new byte[length];
            return _buffer;
        }

        /// <summary>
        /// 获得一个长度足够的字节数组并将缓存中keepLength个字节保留!
        /// </summary>
        /// <param name="length">所需数组的长度</param>
        /// <param name="keepLength">保留的长度</param>
        /// <returns></returns>
        public byte[] Get(int length, int keepLength)
        {
            if(length > _buffer.Length)
            {
                byte[] newed = new byte[length];
                // Only the first keepLength bytes survive growth. keepLength must not exceed the
                // old buffer length, or Array.Copy throws. Without growth, everything is kept.
                System.Array.Copy(_buffer, 0, newed, 0, keepLength);
                _buffer = newed;
            }
            return _buffer;
        }
    }
}
