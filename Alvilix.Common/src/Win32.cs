/*
 * Declares user32 entry points for finding a top-level window, reading its screen rectangle and
 * building icons or cursors. The structures use sequential layout, so their fields match the
 * native ones in order.
 */
using System;
using System.Runtime.InteropServices;

namespace Alvilix.Common
{
    /// <summary>
    /// Native Windows calls and structures used by the utilities, the popups and the client.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// GetWindowRect fills these fields by position, so their order must stay as it is. The
        /// values are screen coordinates, and the width is Right minus Left.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// GetIconInfo fills this structure and CreateIconIndirect reads it, so a hotspot can be
        /// changed between the two calls. Setting fIcon to false makes a cursor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        /// Volume part of a WM_DEVICECHANGE broadcast: dbcv_unitmask holds one bit per drive letter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_VOLUME
        {
            public int dbcv_size;
            public int dbcv_devicetype;
            public int dbcv_reserved;
            public int dbcv_unitmask;
            public short dbcv_flags;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        [DllImport("user32.dll")]
        public static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr LoadCursorFromFile(string lpFileName);
    }
}
