/*
 * Declares P/Invoke bindings to user32.dll functions that fetch a window's system menu, enable or
 * disable its items, show a popup menu and post window messages.
 */
using System.Runtime.InteropServices;

namespace WpfStyleableWindow.StyleableWindow
{
    #region Enable Drag window borders

    internal static class NativeMethods
    {
        /// <summary>
        /// SetLastError lets callers read the Win32 error code through Marshal.GetLastWin32Error
        /// after this call fails.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern System.IntPtr GetSystemMenu(System.IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        internal static extern int TrackPopupMenuEx(System.IntPtr hmenu, uint fuFlags, int x, int y, System.IntPtr hwnd, System.IntPtr lptpm);

        [DllImport("user32.dll")]
        internal static extern System.IntPtr PostMessage(System.IntPtr hWnd, uint Msg, System.IntPtr wParam, System.IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool EnableMenuItem(System.IntPtr hMenu, uint uIDEnableItem, uint uEnable);
    }
    #endregion
}
