using System.Diagnostics;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>Opens the registry editor at a key.</summary>
    public static class RegEditGo
    {
        private const string REGEDIT_APPLET = @"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit";

        /// <summary>
        /// The registry editor opens at the key it last showed, kept under its applet key as
        /// LastKey: that is set to the key, then the editor is started. It shows keys, not values,
        /// so the value name only comes along for callers that know it. The key is flushed before
        /// the editor starts, so the editor reads the new LastKey.
        /// </summary>
        public static void GoTo(string strKey, string strValueName)
        {
            using (RegistryKey applet = Registry.CurrentUser.CreateSubKey(REGEDIT_APPLET))
            {
                applet.SetValue("LastKey", @"Computer\" + strKey);
                applet.Flush();
            }
            Process.Start("regedit");
        }
    }
}
