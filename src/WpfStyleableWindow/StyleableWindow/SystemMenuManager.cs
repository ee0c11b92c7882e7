using System;
using System.Windows;
using System.Windows.Interop;

namespace WpfStyleableWindow.StyleableWindow{
    /// <summary>
    /// This class uses PInvoke to access the Windows SystemMenu for a Window, in order to modify it.
    /// </summary>
    public static class SystemMenuManager {
/// <summary>
/// Displays the System menu for the Specified Window
/// </summary>
/// <param name="targetWindow">The window whose system menu is shown.</param>
/// <param name="menuLocation">The point at which the menu is shown.</param>
/// <exception cref="System.ArgumentNullException">targetWindow</exception>
        public static void ShowMenu(Window targetWindow, Point menuLocation) {
            // Fails fast before any window handle or native menu is used.
            if (targetWindow == null) { throw new ArgumentNullException("TargetWindow is null."); }

            int x;
            int y;

            // Convert.ToInt32 rounds to the nearest integer and throws OverflowException outside
            // the int range; the menu then opens at screen point 0,0.
            try {
                x = Convert.ToInt32(menuLocation.X);
                y = Convert.ToInt32(menuLocation.Y);
            }
            catch (OverflowException) {
                x = 0;
                y = 0;
            }

            uint cmdEvent = SystemMenuConstants.WM_SYSCOMMAND;
            uint trackVertical = SystemMenuConstants.TPM_LEFTALIGN | SystemMenuConstants.TPM_LEFTBUTTON;
            // With TPM_RETURNCMD the menu returns the chosen command id instead of sending it, and
            // 0 means it was dismissed.
            uint trackReturn = SystemMenuConstants.TPM_RETURNCMD;

            IntPtr WindowHandle = (new WindowInteropHelper(targetWindow)).Handle;
            IntPtr SystemMenu = NativeMethods.GetSystemMenu(WindowHandle, false);
            int Response = NativeMethods.TrackPopupMenuEx(SystemMenu, trackVertical | trackReturn, x, y, WindowHandle, IntPtr.Zero);

            if (Response == 0) { return; }

            // Posting WM_SYSCOMMAND makes the window run the chosen command as if picked from its
            // own system menu.
            NativeMethods.PostMessage(WindowHandle, cmdEvent,
                new IntPtr(Response), IntPtr.Zero);
        }
    }
    
}
