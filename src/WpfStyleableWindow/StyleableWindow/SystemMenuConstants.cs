namespace WpfStyleableWindow.StyleableWindow
{
    /// <summary>
    /// Win32 message and TrackPopupMenuEx flag values used to show the system menu.
    /// </summary>
    internal static class SystemMenuConstants
    {
        internal const uint WM_SYSCOMMAND = 0x0112;
        internal const uint TPM_LEFTALIGN = 0x0000;
        internal const uint TPM_LEFTBUTTON = 0x0000;
        internal const uint TPM_RETURNCMD = 0x0100;
    }
}
