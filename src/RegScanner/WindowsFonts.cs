/*
 * For each value under the machine's Fonts key, treats the data as a file path. If the file is not
 * found as given, it looks for it in the Fonts folder from SHGetSpecialFolderPath, and records the
 * font name only when both lookups fail. If the key or the folder path is missing, the scan stops
 * before any progress is counted.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace RegScanner
{
    /// <summary>
    /// a plugin for win fonts checking
    /// </summary>
    class WindowsFonts : RegScannerBase
    {
        /// <summary>
        /// directoty of windows font folder
        /// </summary>
        private const int CSIDL_FONTS = 0x14;

        [DllImport("shell32.dll")]
        public static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder strPath, int nFolder, bool fCreate);

        /// <summary>
        /// scan the font key
        /// </summary>
        public void Scan()
        {
            // 260 is the Windows MAX_PATH length, the buffer size the shell call writes the folder
            // path into.
            StringBuilder windowsFontsPath = new StringBuilder(260);
            RegistryKey fontsKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts");
            if (fontsKey == null)
                return;

            if (!SHGetSpecialFolderPath(IntPtr.Zero, windowsFontsPath, CSIDL_FONTS, false))
            {
                fontsKey.Close();
                return;
            }

            String[] arrNames = OperateReg.GetValueNames(fontsKey);
            m_Total = arrNames.Length;
            // The names are read again here, while m_Total comes from the earlier read.
            foreach (String fontName in fontsKey.GetValueNames())
            {
                //raise the event;
                Step(m_Total);

                String strFontPathAddr = fontsKey.GetValue(fontName) as String;
                if (!string.IsNullOrEmpty(strFontPathAddr) && !Utils.FileExists(strFontPathAddr))
                {
                    // A bare file name such as "font.ttf" with a fonts folder of C:\Windows\Fonts
                    // gives C:\Windows\Fonts\font.ttf.
                    String strFontPath = String.Format(@"{0}\{1}", windowsFontsPath.ToString(), strFontPathAddr);
                    UpdateScannerPath(strFontPath);
                    if (!System.IO.File.Exists(strFontPath))
                    {
                        StoreInvalidKey("Fonts.Files", fontsKey.ToString(), fontName);
                    }
                }
            }
            fontsKey.Close();
        }
    }
}
