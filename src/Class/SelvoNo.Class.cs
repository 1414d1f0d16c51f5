/*
 * Declares P/Invoke signatures for the Win32 calls that copy pixels out of a window, plus the RECT
 * layout they share. In the usual sequence, a window DC from GetWindowDC is copied with BitBlt
 * into a bitmap selected into a CreateCompatibleDC memory DC. The window DC is then returned with
 * ReleaseDC, and the memory DC and bitmap are freed with DeleteDC and DeleteObject.
 */
using System;
using System.Runtime.InteropServices;

namespace SelvoNo.Class
{

    /// <summary>
    /// A struct's fields are laid out in declaration order, which must stay left, top, right,
    /// bottom to match Win32 RECT. right and bottom are edges, so the width is right - left; for
    /// example, 100 and 400 give 300.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }


    public static class User32
    {

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// Fills rect, through the ref parameter, with the window's bounds in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

    }

    public static class Gdi32
    {
        /// <summary>
        /// dwRop is the raster-operation code that decides how the source pixels are combined with
        /// the destination.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest,
            int nWidth, int nHeight, IntPtr hObjectSource,
            int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth,
            int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
    }

}
