/*
 * Declares the Windows ShellExecute entry point in shell32.dll for platform invoke, along with the
 * ShowCommands values that set how the launched window is displayed.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsAPI
{
    /// <summary>
    /// Shell32 API。
    /// </summary>
    public static class Shell32
    {
        /// <summary>
        /// ShowCommands is marshalled as its underlying int, which matches the native show-command
        /// argument.
        /// </summary>
        [DllImport("shell32.dll ", EntryPoint = "ShellExecute")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);
    }

    /// <summary>
    /// 窗口显示方式。
    /// </summary>
    public enum ShowCommands
    {
        /// <summary>
        /// Some names are aliases of the same value: SwNormal equals SwShownormal, SwMaximize
        /// equals SwShowmaximized, and SwMax equals the highest value, 11.
        /// </summary>
        SwHide = 0,
        SwShownormal = 1,
        SwNormal = 1,
        SwShowminimized = 2,
        SwShowmaximized = 3,
        SwMaximize = 3,
        SwShownoactivate = 4,
        SwShow = 5,
        SwMinimize = 6,
        SwShowminnoactive = 7,
        SwShowna = 8,
        SwRestore = 9,
        SwShowdefault = 10,
        SwForceminimize = 11,
        SwMax = 11
    }
}
