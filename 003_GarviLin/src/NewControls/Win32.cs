/*
 * Declares user32 functions, message and scroll-bar constants and interop structs for custom
 * painting, scroll bars and window messages, plus a few helpers. PostMessage wraps the native call
 * to fit wParam to the pointer size, and MakeLong packs two 16-bit halves into one int. The two
 * ScrollInfo helpers read the scroll state of a window handle's vertical or horizontal bar.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace NewControls
{
    public class Win32
    {

        public const int WM_VSCROLL = 0x0115;
        public const int WM_HSCROLL = 0x0114;
        /// <summary>
        /// Scroll request code carried in the low word of wParam with WM_VSCROLL or WM_HSCROLL
        /// while the thumb is dragged.
        /// </summary>
        public const int SB_THUMBTRACK = 5;
        public enum ScrollBarDirection : int
        {
            SB_HORZ = 0,
            SB_VERT = 1,
            SB_CTL = 2,
            SB_BOTH = 3
        }

        public enum fnBar : int
        {
            SB_HORZ = 0,
            SB_VERT = 1,
            SB_CTL = 2
        }

        public enum fMask : int
        {
            SIF_ALL = 0x0000,
            SIF_DISABLENOSCROLL = 0x0010,
            SIF_PAGE = 0x0002,
            SIF_POS = 0x0004,
            SIF_RANGE = 0x0001,
            SIF_TRACKPOS = 0x0008,
        }

        /// <summary>
        /// SIF flag values for Get/SetScrollInfo; SIF_ALL here is 0x1 | 0x2 | 0x4 | 0x10 = 0x17.
        /// The helpers build their masks from this enum, not from fMask, whose values differ.
        /// </summary>
        public enum ScrollInfoMask : int
        {
            SIF_RANGE = 0x0001,
            SIF_PAGE = 0x0002,
            SIF_POS = 0x0004,
            SIF_DISABLENOSCROLL = 0x0008,
            SIF_TRACKPOS = 0x0010,
            SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS,
        }
        public enum ListViewMessages : int
        {
            LVM_FIRST = 0x1000,
            /// <summary>
            /// 0x1000 + 20 = 0x1014.
            /// </summary>
            LVM_SCROLL = LVM_FIRST + 20
        }


        [DllImport("User32.dll")]
        public static extern int GetUpdateRect(IntPtr hwnd, ref Win32.RECT rect, bool erase);

        [DllImport("User32.dll")]
        public static extern int ValidateRect(IntPtr hwnd, ref Win32.RECT rect);

        [DllImport("User32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr handle, ref Win32.RECT rect);

        [DllImport("User32.dll")]
        public static extern IntPtr BeginPaint(IntPtr hWnd, ref Win32.PAINTSTRUCT paintStruct);

        [DllImport("User32.dll")]
        public static extern bool EndPaint(IntPtr hWnd, ref Win32.PAINTSTRUCT paintStruct);

        [DllImport("User32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("User32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// HandleRef keeps the owning object alive for the duration of the call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(
            HandleRef hWnd,	    // handle to destination window 
            uint Msg,	            // message 
            IntPtr wParam,      // first message parameter 
            IntPtr lParam       // second message parameter
        );

        [DllImport("User32.dll")]
        public static extern int GetCursorPos(ref Point lpPoint);


        [DllImport("user32.dll")]
        public static extern bool UpdateWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        [DllImport("user32.dll")]
        public static extern int GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hwnd, int fnBar, [In] ref SCROLLINFO lpsi, bool fRedraw);

        /// <summary>
        /// In 32-bit processes the long is cut to its low 32 bits with an unchecked cast, because
        /// new IntPtr(long) throws for values outside the int range; e.g. 0x100000005 becomes 5. In
        /// 64-bit processes it is passed whole.
        /// </summary>
        public static Boolean PostMessage(IntPtr hWnd, UInt32 Msg, long wParam, Int32 lParam)
        {
            IntPtr w = IntPtr.Size == 4 ? new IntPtr(unchecked((int)wParam)) : new IntPtr(wParam);
            return PostMessageNative(hWnd, Msg, w, new IntPtr(lParam));
        }

        /// <summary>
        /// SetLastError lets callers read the failure code with Marshal.GetLastWin32Error after a
        /// false return.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, EntryPoint = "PostMessage")]
        private static extern Boolean PostMessageNative(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hwnd, int nIndex);

        public static int MakeLong(short lowPart, short highPart)
        {
            // The low part is taken as an unsigned 16-bit value and the high part shifted up 16
            // bits; e.g. low -1 and high 2 give 0x0002FFFF = 196607.
            return (int)(((ushort)lowPart) | (uint)(highPart << 16));
        }

        public static SCROLLINFO TvImageListScrollInfo(IntPtr Handle)
        {
            SCROLLINFO info = default(SCROLLINFO);
            // cbSize must hold the struct size, 28 bytes for seven 4-byte fields, before
            // GetScrollInfo; the mask comes to 0x17 | 0x08 = 0x1F.
            info.cbSize = (uint)Marshal.SizeOf(info);
            info.fMask = (uint)(ScrollInfoMask.SIF_ALL | ScrollInfoMask.SIF_DISABLENOSCROLL);

            // Reads the vertical bar.
            GetScrollInfo(Handle, (int)ScrollBarDirection.SB_VERT, ref info);
            return info;
        }
        public static SCROLLINFO ThImageListScrollInfo(IntPtr Handle)
        {
            SCROLLINFO info = default(SCROLLINFO);
            info.cbSize = (uint)Marshal.SizeOf(info);
            info.fMask = (uint)(ScrollInfoMask.SIF_ALL | ScrollInfoMask.SIF_DISABLENOSCROLL);

            // Same as the vertical helper, for the horizontal bar.
            GetScrollInfo(Handle, (int)ScrollBarDirection.SB_HORZ, ref info);
            return info;
        }

        /// <summary>
        /// Fields follow the Win32 RECT order; C# structs are laid out sequentially by default,
        /// which the marshaller relies on.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// The eight Reserved ints make up the 32-byte reserved block at the end of the native
        /// PAINTSTRUCT.
        /// </summary>
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;
            public int fErase;
            public Win32.RECT rcPaint;
            public int fRestore;
            public int fIncUpdate;
            public int Reserved1;
            public int Reserved2;
            public int Reserved3;
            public int Reserved4;
            public int Reserved5;
            public int Reserved6;
            public int Reserved7;
            public int Reserved8;
        }
        /// <summary>
        /// Same layout as SCROLLINFO below; the helpers use SCROLLINFO.
        /// </summary>
        public struct tagSCROLLINFO
        {
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }
        //声明SCROLLINFO结构
        public struct SCROLLINFO
        {
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }



    }
}
