/*
 * Reads a control's scroll position and scroll state and scrolls a text box to its end, choosing
 * between user32 calls and a managed path. The platform check in hasUser32 runs once, when the
 * type initializes, and every method tests it, so on other platforms the imported functions are
 * never called.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cyreza.EcuSim
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SCROLLINFO
    {
        public int cbSize;
        public int fMask;
        public int min;
        public int max;
        public int nPage;
        public int nPos;
        public int nTrackPos;
    }

    /// <summary>
    /// A control's scroll state and scrolling to its bottom, through user32. Where there is no
    /// user32 (Mono on Linux) the state is a zeroed SCROLLINFO, which reads as "at the bottom", and
    /// the scrolling is done by managed code.
    /// </summary>
    public static class UnmanagedCode
    {
        internal static readonly bool hasUser32 = Environment.OSVersion.Platform == PlatformID.Win32NT;
        private const int SIF_ALL = 0x17;
        private const int WM_VSCROLL = 0x115;
        private const int SB_BOTTOM = 7;

        [DllImport("user32.dll")]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        private static extern bool GetScrollInfo(IntPtr hWnd, int nBar, ref SCROLLINFO scrollInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static int MGetScrollPos(Control control, Orientation orientation)
        {
            // The cast works because Orientation's Horizontal and Vertical values match the user32
            // horizontal and vertical bar codes.
            return hasUser32 ? GetScrollPos(control.Handle, (int)orientation) : 0;
        }

        public static SCROLLINFO MGetScrollInfo(Control control, Orientation orientation)
        {
            SCROLLINFO scrollInfo = new SCROLLINFO();
            if (!hasUser32) return scrollInfo;
            // cbSize must hold the struct's marshalled size, and fMask picks which fields
            // GetScrollInfo fills, so both are set before the call.
            scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
            scrollInfo.fMask = SIF_ALL;
            GetScrollInfo(control.Handle, (int)orientation, ref scrollInfo);
            return scrollInfo;
        }

        public static void MScrollToBottom(TextBoxBase control)
        {
            if (hasUser32)
            {
                // This scrolls the view without moving the selection, unlike the managed path
                // below.
                SendMessage(control.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
            }
            else
            {
                // Moving the caret past the last character and scrolling to it brings the final
                // line into view.
                control.SelectionStart = control.TextLength;
                control.ScrollToCaret();
            }
        }
    }
}
