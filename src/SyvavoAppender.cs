/*
 * A log4net RollingFileAppender that cleans up old files when its options are activated and
 * rolling is by date. It deletes files in the log directory whose names start with the configured
 * file name and whose remaining suffix parses exactly with DatePattern to a time earlier than now
 * minus KeepSpan. KeepSpan defaults to seven days.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using log4net.Appender;

namespace Migrant
{
    public sealed class SyvavoAppender : RollingFileAppender
    {
        public SyvavoAppender() { KeepSpan = new TimeSpan(7, 0, 0, 0); }

        public TimeSpan KeepSpan { get; set; }

        public override void ActivateOptions()
        {
            base.ActivateOptions();
            if (RollingStyle != RollingMode.Date)
            {
                return;
            }
            var directory = new DirectoryInfo(Path.GetDirectoryName(File));
            if (!directory.Exists)
            {
                // A missing log directory leaves nothing to clean up, so activation ends here.
                return;
            }
            foreach (string fullName in GetList(directory))
            {
                System.IO.File.Delete(fullName);
            }
        }

        private IEnumerable<string> GetList(DirectoryInfo directory)
        {
            string fileName = Path.GetFileName(File);
            string format = DatePattern;
            int length = fileName.Length;
            DateTime cutoff = DateTime.Now - KeepSpan;
            foreach (var file in directory.GetFiles())
            {
                string name = file.Name;
                if (!name.StartsWith(fileName))
                {
                    continue;
                }
                // The suffix after the base name must match DatePattern exactly under the
                // invariant culture. The active file, which has no suffix, and any file whose
                // suffix has extra text both fail to parse and are kept. For example, with File
                // set to "app.log", "app.log" plus a date suffix older than the cutoff is deleted.
                if (!IsOld(length, name, format, cutoff))
                {
                    continue;
                }
                yield return file.FullName;
            }
        }

        private static bool IsOld(int startIndex, string fileName, string format, DateTime cutoff)
        {
            DateTime time;
            return TryParse(fileName.Substring(startIndex), format, out time) && cutoff > time;
        }

        private static bool TryParse(string datePart, string format, out DateTime dateTime)
        {
            return DateTime.TryParseExact(datePart, format, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dateTime);
        }
    }
}
