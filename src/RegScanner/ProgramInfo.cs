using System;
using System.Text;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>Kinds of repair a found entry needs.</summary>
    public enum ErrCatory
    {
        RegDel
    }

    /// <summary>An entry the user excluded from scans.</summary>
    public class ExcludeItem
    {
    }

    /// <summary>
    /// What an Uninstall subkey says about an installed program, with its entry in the
    /// Add/Remove Programs slow-info cache.
    /// </summary>
    internal class ProgramInfo
    {
        private const string ARPCACHE = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Management\ARPCache\";

        public string DisplayName;
        public string DisplayIcon;
        public string InstallLocation;
        public string InstallSource;
        public string UninstallString;
        public string FileName;
        public string SlowInfoCacheRegKey;
        public bool WindowsInstaller;
        public bool SlowCache;
        public bool Uninstallable;

        public ProgramInfo(RegistryKey regKey)
        {
            DisplayName = regKey.GetValue("DisplayName") as string;
            DisplayIcon = regKey.GetValue("DisplayIcon") as string;
            InstallLocation = regKey.GetValue("InstallLocation") as string;
            InstallSource = regKey.GetValue("InstallSource") as string;
            UninstallString = regKey.GetValue("UninstallString") as string;
            WindowsInstaller = Convert.ToInt32(regKey.GetValue("WindowsInstaller", 0)) == 1;
            Uninstallable = !string.IsNullOrEmpty(UninstallString) && Convert.ToInt32(regKey.GetValue("NoRemove", 0)) != 1;

            string strName = regKey.Name.Substring(regKey.Name.LastIndexOf('\\') + 1);
            SlowInfoCacheRegKey = ARPCACHE + strName;
            // SLOWINFOCACHE: cLen, fHasName (4 bytes each), size, last used (8 each), times used
            // (4), then the program's file name in UTF-16.
            byte[] arrCache = Registry.GetValue(SlowInfoCacheRegKey, "SlowInfoCache", null) as byte[];
            SlowCache = arrCache != null && arrCache.Length > 28;
            if (SlowCache && BitConverter.ToInt32(arrCache, 4) != 0)
            {
                string strFile = Encoding.Unicode.GetString(arrCache, 28, arrCache.Length - 28);
                int iEnd = strFile.IndexOf('\0');
                FileName = iEnd < 0 ? strFile : strFile.Substring(0, iEnd);
            }
        }
    }
}
