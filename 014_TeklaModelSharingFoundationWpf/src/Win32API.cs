using System;
using System.Runtime.InteropServices;

namespace Tekla.ModelSharingFoundation.Wpf
{
    /// <summary>
    /// The window messages, key-state flags and user32 calls the viewport host handles.
    /// </summary>
    internal static class Win32API
    {
        public const int WM_SIZE = 0x0005;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;
        public const int WM_RBUTTONDBLCLK = 0x0206;
        public const int WM_MBUTTONDOWN = 0x0207;
        public const int WM_MBUTTONUP = 0x0208;
        public const int WM_MBUTTONDBLCLK = 0x0209;
        public const int WM_MOUSEWHEEL = 0x020A;
        public const int WM_MOUSEHOVER = 0x02A1;
        public const int WM_MOUSELEAVE = 0x02A3;

        public const int MK_SHIFT = 0x0004;
        public const int MK_CONTROL = 0x0008;

        /// <summary>
        /// The low 16 bits as a signed value, so positions left of or above a window come out negative.
        /// </summary>
        public static int GetLowWord(IntPtr value)
        {
            return unchecked((short)value.ToInt64());
        }

        /// <summary>
        /// Bits 16 to 31 as a signed value (for WM_MOUSEWHEEL's wParam, the wheel delta).
        /// </summary>
        public static int GetHighWord(IntPtr value)
        {
            return unchecked((short)(value.ToInt64() >> 16));
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr window);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam);
    }
}
