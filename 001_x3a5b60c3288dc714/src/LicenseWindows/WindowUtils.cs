using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace LicenseWindows
{
    /// <summary>
    /// Window handle checks and the system fonts the licence windows use.
    /// </summary>
    public static class WindowUtils
    {
        [DllImport("user32.dll")]
        private static extern bool IsWindow(IntPtr hWnd);

        /// <summary>
        /// A zero handle, or one that names no window, is not valid.
        /// </summary>
        public static bool IsValidHandle(nint handle)
        {
            return handle != IntPtr.Zero && IsWindow(handle);
        }

        /// <summary>
        /// The font of window captions, for headings.
        /// </summary>
        public static FontFamily GetFont()
        {
            return SystemFonts.CaptionFontFamily;
        }

        /// <summary>
        /// The font the system uses for message text.
        /// </summary>
        public static FontFamily GetSystemUIFontFamily()
        {
            return SystemFonts.MessageFontFamily;
        }
    }
}
