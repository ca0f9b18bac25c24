/*
 * Holds a process-wide interval that starts at 500 ms. Read can replace it with a millisecond
 * count taken from the first line of IX.txt. Because the path is relative, the file is looked up
 * in the current working directory.
 */
using System;
using System.IO;

namespace Migrant
{
    /// <summary>
    /// 可配置参数
    /// </summary>
    public static class ConfigurableParameters
    {
        private const string Path = "IX.txt";

        static ConfigurableParameters()
        {
            Interval = new TimeSpan(0, 0, 0, 0, 500);
        }

        /// <summary>
        /// 间隔时间, 缺省为500毫秒.
        /// </summary>
        public static TimeSpan Interval { get; private set; }

        /// <summary>
        /// 从配置文件中读取间隔时间(毫秒).
        /// </summary>
        public static void Read()
        {
            // If the file is missing, the current interval is left unchanged.
            if (!File.Exists(Path))
                return;

            using (FileStream stream = new FileStream(Path, FileMode.Open))
            {
                string line = new StreamReader(stream).ReadLine();
                // Convert.ToInt32 throws on non-numeric text. A null line from an empty file
                // converts to 0, which gives a zero interval.
                int milliseconds = Convert.ToInt32(line);
                Interval = new TimeSpan(0, 0, 0, 0, milliseconds);
            }
        }
    }
}
