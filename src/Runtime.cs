/*
 * Loads the hotel name, the receiver (接收器) list and the 点菜机 list from TXT files, then turns them
 * into AccessorMeta entries, one per valid receiver, each holding the 点菜机 codes attached to it.
 * GetRuntimeData reads the files named by a Block and keeps an empty name and empty arrays for any
 * file that is unnamed or fails to parse. GetAccessorMetas validates that data: it throws
 * ConfigurationException for missing or malformed fields and collects numbering problems as
 * messages in the shared StringBuilder. ShowAccessorInformations writes a readable summary of
 * Accessor objects to a builder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Migrant.Blocks;
using log4net;

namespace Migrant
{
    public static class Runtime
    {
        /// <summary>
        /// For example, GetPath("abc") passes "TXT\abc.TXT" to Tools.AppendRootPath.
        /// </summary>
        private const string Format = @"TXT\{0}.TXT";

        public static IEnumerable<AccessorMeta> GetAccessorMetas(StringBuilder builder, RuntimeData data)
        {
            // Out-of-range, duplicate and missing receiver numbers are each recorded once and
            // reported after both loops instead of stopping the run.
            List<long> duplicateList = new List<long>();
            List<long> outOfRangeList = new List<long>();
            List<long> missingList = new List<long>();
            List<long> unavailableList = new List<long>();
            // Keyed by receiver number; the first valid receiver with a number wins, and later
            // receivers with the same number are only reported as duplicates.
            Dictionary<long, AccessorMeta> accessors = new Dictionary<long, AccessorMeta>();

            // Receivers are processed first so that the 点菜机 loop can find their accessors.
            foreach (var e in data.接收器s)
            {
                if (!e.编号.HasValue)
                    throw new ConfigurationException("接收器的编号不能为空!");
                if (!e.信道编号.HasValue)
                    throw new ConfigurationException("接收器的信道编号不能为空!");
                if (!e.系统编号.HasValue)
                    throw new ConfigurationException("接收器的系统编号不能为空!");
                if (!e.功率.HasValue)
                    throw new ConfigurationException("接收器的功率不能为空!");

                var number = e.编号.ToInteger();

                // A number outside 1 to 8 skips the entry before its other fields are checked; a
                // number in range also fits the byte made from it below.
                if (number < 1 || number > 8)
                {
                    if (!outOfRangeList.Contains(number))
                        outOfRangeList.Add(number);
                    continue;
                }

                if (accessors.ContainsKey(number))
                {
                    if (!duplicateList.Contains(number))
                        duplicateList.Add(number);
                    continue;
                }

                var channel = e.信道编号.ToInteger();
                var system = e.系统编号.ToInteger();
                var power = e.功率.ToInteger();

                var code = Convert.ToByte(number);

                // The port name must be exactly "COM" followed by one digit, so "COM3" passes and
                // "COM10" fails the length check.
                var com = e.COM端口;
                if (com == null)
                    throw new ConfigurationException(string.Format("{0}号接收器的串口号不能为空!", code));
                if (!com.StartsWith("COM"))
                    throw new ConfigurationException(
                        string.Format("{0}号接收器的串口号必须以COM开头!", code));
                if (com.Length != 4)
                    throw new ConfigurationException(string.Format("{0}号接收器的串口号必须有四个字符!", code));
                if (!char.IsDigit(com[3]))
                    throw new ConfigurationException(string.Format("{0}号接收器的串口号的第四个字符必须为数字!", code));

                // Channel and power accept values up to 7, and system accepts values from 1 to
                // 255, so each fits the byte conversion for the AccessorMeta below.
                if (channel > 7)
                    throw new ConfigurationException(string.Format("{0}号接收器的信道编号必须在0~7之间!", code));

                if (system == 0)
                    throw new ConfigurationException(string.Format("{0}号接收器的系统编号不能为零!", code));
                if (system > 255)
                    throw new ConfigurationException(string.Format("{0}号接收器的系统编号不能大于255!", code));

                if (power > 7)
                    throw new ConfigurationException(string.Format("{0}号接收器的功率必须在0~7之间!", code));

                // The entry is added only after every check has passed; any ConfigurationException
                // above ends the whole call with no partial result.
                accessors[number] = new AccessorMeta
                                        {
                                            Com = code,
                                            PortName = e.COM端口,
                                            ChannelNumber = Convert.ToByte(channel),
                                            SystemNumber = Convert.ToByte(system),
                                            Power = Convert.ToByte(power)
                                        };
            }

            foreach (var e in data.点菜机s)
            {
                if (!e.编号.HasValue)
                    throw new ConfigurationException("点菜机的编号不能为空!");
                if (!e.接收器编号.HasValue)
                    throw new ConfigurationException("点菜机的接收器编号不能为空!");

                // A 点菜机 is attached through its 接收器编号; an out-of-range number, or one with no
                // accepted receiver, is recorded and that 点菜机 is skipped.
                var number = e.接收器编号.ToInteger();

                if (number < 1 || number > 8)
                {
                    if (!outOfRangeList.Contains(number))
                        outOfRangeList.Add(number);
                    continue;
                }

                if (!accessors.ContainsKey(number))
                {
                    if (!missingList.Contains(number))
                        missingList.Add(number);
                    continue;
                }

                // Convert.ToByte parses the 点菜机's own 编号 text, so that text must be a decimal
                // number from 0 to 255, or a FormatException or OverflowException escapes.
                accessors[number].Codes4PDA.Add(Convert.ToByte(e.编号.Text));
            }

            // Messages are appended grouped by kind: out-of-range numbers, then duplicates, then
            // missing receivers.
            foreach (long number in outOfRangeList)
            {
                builder.AppendLine(string.Format("接收器编号必须在 1~8 之间,实际为{0}!", number));
            }

            foreach (long number in duplicateList)
            {
                builder.AppendLine(string.Format("已经存在编号为{0}的接收器!", number));
            }

            foreach (long number in missingList)
            {
                builder.AppendLine(string.Format("不存在编号为{0}的接收器!", number));
            }

            foreach (long number in unavailableList)
            {
                builder.AppendLine(string.Format("无法启动编号为{0}的接收器!", number));
            }

            return accessors.Values;
        }

        /// <summary>
        /// Appends the hotel name, then one line per accessor with its Com and PortName, each
        /// followed by indented lines for its codes.
        /// </summary>
        public static void ShowAccessorInformations(StringBuilder builder, IEnumerable<Accessor> accessors,
                                                    RuntimeData data)
        {
            builder.AppendFormat("酒店名称:{0}\r\n", data.酒店名称);

            foreach (Accessor accessor in accessors)
            {
                builder.AppendFormat(" 接收器:{0} {1}\r\n", accessor.Com, accessor.PortName);
                foreach (byte code in accessor.Codes)
                {
                    builder.AppendFormat("   点菜机:{0}\r\n", code);
                }
            }
        }

        public static RuntimeData GetRuntimeData(Block block, ILog log, StringBuilder builder)
        {
            // These defaults remain for any part that is not configured or fails to load, so
            // callers always get a name and two arrays.
            RuntimeData data = new RuntimeData("~")
                                   {
                                       酒店名称 = string.Empty,
                                       接收器s = new I接收器[0],
                                       点菜机s = new 点菜机[0]
                                   };

            // Each file is read on its own: an exception is logged at Info level with only its
            // message, a general line is added to builder, and loading moves on to the next file.
            if (!string.IsNullOrEmpty(block.酒店))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(GetPath(block.酒店), Constants.DefaultEncoding))
                    {
                        // Only the 名称 of the one record read is kept.
                        data.酒店名称 = Parser<酒店>.Free.ReadOne(reader).名称;
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex.Message);
                    builder.AppendLine("解析酒店名称时发生错误!");
                }
            }

            if (!string.IsNullOrEmpty(block.接收器))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(GetPath(block.接收器), Constants.DefaultEncoding))
                    {
                        data.接收器s = Parser<接收器>.Free.ReadAll(reader);
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex.Message);
                    builder.AppendLine("解析接收器数据时发生错误!");
                }
            }

            if (!string.IsNullOrEmpty(block.点菜机))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(GetPath(block.点菜机), Constants.DefaultEncoding))
                    {
                        data.点菜机s = Parser<点菜机>.Free.ReadAll(reader);
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex.Message);
                    builder.AppendLine("解析点菜机时发生错误!");
                }
            }

            return data;
        }

        private static string GetPath(string value)
        {
            return Tools.AppendRootPath(string.Format(Format, value));
        }
    }
}
