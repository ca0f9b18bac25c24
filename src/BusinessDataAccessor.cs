/*
 * Turns an array into a byte image for one inclusive address range, then sends it over a serial
 * port. It first sends an erase command for the whole range, then write packets of at most
 * Download.ContentLength bytes. Ready4Write must run before Write: it stores the image and its
 * used size, and Write does nothing while no image is held. Both steps report errors through the
 * raiser instead of throwing. The shared download switch is checked before the erase and before
 * each packet.
 */
using System;
using Migrant.BitsConverter.Converters;

namespace Migrant
{
    /// <summary>
    /// 下载项在点菜机内存中的数据:生成映像,擦除,分包写入。
    /// </summary>
    public class BusinessDataAccessor
    {
        /// <summary>
        /// Both bounds are inclusive, so the range 0x1000 to 0x1FFF gives a 4096-byte buffer.
        /// </summary>
        private readonly int _startAddress;
        private readonly int _endAddress;
        private readonly IObject2BitsConvert _arrayConverter;
        private readonly string _name;
        /// <summary>
        /// Image of the whole range; only the first DataLength bytes are ever sent.
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="startAddress">起始地址。</param>
        /// <param name="endAddress">结束地址(包含)。</param>
        /// <param name="arrayConverter">数组转换器。</param>
        /// <param name="name">项目名称。</param>
        public BusinessDataAccessor(int startAddress, int endAddress, IObject2BitsConvert arrayConverter, string name)
        {
            _startAddress = startAddress;
            _endAddress = endAddress;
            _arrayConverter = arrayConverter;
            _name = name;
        }

        /// <summary>
        /// 准备写入:把数组转换为一个映像,错误时引发属性型错误事件。
        /// </summary>
        /// <param name="raiser">事件发生器。</param>
        /// <param name="target">数组。</param>
        public void Ready4Write(IDownloadRaiser raiser, Array target)
        {
            // The previous image is cleared first, so a failed conversion leaves nothing for a
            // later Write to send.
            _data = null;
            DataLength = 0;
            try
            {
                // The buffer is sized to the full range; the count returned by the converter
                // decides how much of it is written.
                var data = new byte[_endAddress - _startAddress + 1];
                DataLength = _arrayConverter.ConvertObject2Bits(target, 0, data);
                _data = data;
            }
            catch (Exception ex)
            {
                // This overload gets only the item name; the error report in Write also passes the
                // receiver number and port name.
                raiser.RaiseError(_name, ex);
            }
        }

        /// <summary>
        /// 取得映像的字节数。
        /// </summary>
        public int DataLength { get; private set; }

        /// <summary>
        /// 写入:擦除地址范围,然后分包写入映像。
        /// </summary>
        /// <param name="port">串行端口访问。</param>
        /// <param name="raiser">事件发生器。</param>
        /// <param name="accessor">访问对象。</param>
        /// <param name="downloadSwitch">下载切换开关。</param>
        public void Write(SerialPortAccessor port, IDownloadRaiser raiser, Accessor accessor, IDownloadSwitch downloadSwitch)
        {
            if (_data == null)
                return;

            // A cancel at this point leaves device memory untouched, and RaiseBegin is never
            // raised.
            if (Cancelled(raiser, downloadSwitch))
                return;

            raiser.RaiseBegin(accessor.Com, accessor.PortName, _name);
            try
            {
                // Erase payload: the start address in bytes 0-3 and the inclusive end address in
                // bytes 4-7, each written by IntegerConverter in 4 bytes.
                var erasure = new byte[8];
                IntegerConverter.To(_startAddress, 0, 4, erasure);
                IntegerConverter.To(_endAddress, 4, 4, erasure);
                // If Check throws on the reply, the catch reports it and no packet is sent after
                // the erase.
                Accessor.Check(port.Exchange(0, CommandCodes.Erasure, erasure));

                // Example with ContentLength 128 and DataLength 300: offsets 0, 128 and 256 send
                // 128, 128 and 44 bytes.
                for (var offset = 0; offset < DataLength; offset += Download.ContentLength)
                {
                    // A cancel between packets returns without RaiseEnd, so the range stays erased
                    // and only partly written.
                    if (Cancelled(raiser, downloadSwitch))
                        return;

                    var length = Math.Min(Download.ContentLength, DataLength - offset);
                    // Packet layout: a 4-byte target address (start plus offset), followed by the
                    // data slice.
                    var package = new byte[4 + length];
                    IntegerConverter.To(_startAddress + offset, 0, 4, package);
                    Array.Copy(_data, offset, package, 4, length);
                    var answer = Accessor.Check(port.Exchange(0, CommandCodes.Write, package));

                    // PackageNumber belongs to the accessor and is not reset here, so it keeps
                    // counting across all items written through it.
                    accessor.PackageNumber++;
                    raiser.RaiseProcessing(accessor.Com, accessor.PortName, _name, accessor.PackageNumber, answer.Data);
                }
                raiser.RaiseEnd(accessor.Com, accessor.PortName, _name);
            }
            catch (Exception ex)
            {
                raiser.RaiseError(accessor.Com, accessor.PortName, _name, ex);
            }
        }

        /// <summary>
        /// Raises Cancelled every time it finds the switch set; each Write returns at its first
        /// such check.
        /// </summary>
        private static bool Cancelled(IDownloadRaiser raiser, IDownloadSwitch downloadSwitch)
        {
            var cancelled = downloadSwitch.IsCancelled;
            if (cancelled)
                raiser.RaiseCancelled();
            return cancelled;
        }
    }
}
