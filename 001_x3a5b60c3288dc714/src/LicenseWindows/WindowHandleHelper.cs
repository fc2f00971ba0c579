using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace LicenseWindows
{
    /// <summary>
    /// Saves a window's place on the screen as a token, "left,top,right,bottom" in screen pixels,
    /// and moves a window back to it.
    /// </summary>
    public static class WindowHandleHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct Rect
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out Rect rect);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        /// <summary>
        /// Null when the handle names no window.
        /// </summary>
        public static string GetToken(IntPtr handle)
        {
            if (!GetWindowRect(handle, out Rect r))
                return null;
            return string.Join(",", r.Left, r.Top, r.Right, r.Bottom);
        }

        /// <summary>
        /// A null token leaves the window where it is.
        /// </summary>
        public static void SetToken(IntPtr handle, string token)
        {
            if (token == null)
                return;
            int[] v = Array.ConvertAll(token.Split(','), s => int.Parse(s, CultureInfo.InvariantCulture));
            MoveWindow(handle, v[0], v[1], v[2] - v[0], v[3] - v[1], true);
        }
    }
}
