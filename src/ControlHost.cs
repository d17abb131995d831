/*
 * Embeds a plain Win32 "static" child window in WPF layout through HwndHost, sized from the width
 * and height passed to the constructor, and exposes its native handle in hwndHostWindow. WPF calls
 * BuildWindowCore with the parent handle when the host is placed, and DestroyWindowCore when the
 * host is torn down.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;


namespace ActiveDisplayOff_GARLAVIO
{
    /// <summary>
    /// Hosts the Win32 child window that the camera preview is drawn into.
    /// </summary>
    public class ControlHost : HwndHost
    {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;

        private int hostHeight;
        private int hostWidth;

        /// <summary>
        /// Handle of the hosted child window, set once it is built.
        /// </summary>
        public IntPtr hwndHostWindow;

        [DllImport("user32", EntryPoint = "CreateWindowEx", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int dwExStyle, string lpszClassName, string lpszWindowName, int style, int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInst, IntPtr pvParam);

        [DllImport("user32", EntryPoint = "DestroyWindow", CharSet = CharSet.Unicode)]
        private static extern bool DestroyWindow(IntPtr hwnd);

        public ControlHost(double height, double width)
        {
            // The casts drop any fraction, so a height of 120.7 becomes a window 120 pixels tall.
            this.hostHeight = (int)height;
            this.hostWidth = (int)width;
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // WS_CHILD ties the window to the WPF parent and clips it there, and WS_VISIBLE shows
            // it without a separate ShowWindow call; hwndHostWindow stays IntPtr.Zero until this
            // runs.
            this.hwndHostWindow = CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE, 0, 0, this.hostWidth, this.hostHeight, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            return new HandleRef(this, this.hwndHostWindow);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            DestroyWindow(hwnd.Handle);
        }
    }
}
