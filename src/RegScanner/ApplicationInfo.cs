/*
 * Walks every entry under the machine's Uninstall key and loads its values through ProgramInfo. It
 * records entries that are empty, have no name, or point to missing uninstallers, icons, install
 * folders, sources or slow-cache files, each under a category name passed to StoreInvalidKey. It
 * then checks the machine and user ARP caches for entries whose program has no Uninstall key.
 * Progress is one Step per entry plus one per cache check. Any exception ends the scan and is only
 * written to debug output.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace RegScanner
{
    /// <summary>
    /// a plugin for installed programs checking
    /// </summary>
    class ApplicationInfo : RegScannerBase
    {      
        /// <summary>
        /// scan the informations of all installed programs
        /// </summary>
        public void Scan()
        {
            try
            {
                // A missing key ends the scan before the ARP caches are checked.
                RegistryKey regKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
                if (regKey == null)
                    return;

                string[] folders = regKey.GetSubKeyNames();
                // The extra 2 covers the Step call in each of the two checkARPCache calls: 50
                // entries give a total of 52.
                m_Total = folders.Length + 2;
                foreach (string subKeyName in folders)
                {
                    //raise the event
                    Step(m_Total);

                    // The finally below disposes the subkey even when a check leaves the loop
                    // early with continue.
                    RegistryKey subKey = OperateReg.OpenSubKey(regKey, subKeyName);
                    try
                    {
                        if (subKey != null)
                        {
                            UpdateScannerPath(subKey.ToString());
                            ProgramInfo progInfo = new ProgramInfo(subKey);
                            // An entry with no values is recorded as Empty and gets no other
                            // checks.
                            if (subKey.ValueCount <= 0)
                            {
                                StoreInvalidKey("Application.Empty", subKey.ToString());
                            }
                            else if (progInfo.WindowsInstaller)
                            {
                                //msi installer path exists
                            }
                            else if (string.IsNullOrEmpty(progInfo.DisplayName) && !progInfo.Uninstallable)
                            {
                                // Windows Installer entries are accepted by the branch above with
                                // no checks. Only entries that have no name and are not
                                // uninstallable reach this record.
                                StoreInvalidKey("Application.NoNameUninstallers", subKey.ToString());
                            }
                            else
                            {
                                // A null uninstall string skips the uninstaller checks and goes
                                // straight to the icon and location checks. An empty string is
                                // recorded and ends the checks for this entry.
                                if (progInfo.UninstallString != null)
                                {
                                    if (progInfo.UninstallString.Length == 0)
                                    {
                                        StoreInvalidKey("Application.EmptyUninstallerKeys", subKey.ToString());
                                        continue;
                                    }
                                    // An uninstall string containing "explorer", in any case, ends
                                    // all checks for the entry, including the icon and location
                                    // checks.
                                    if (progInfo.UninstallString.IndexOf("explorer.exe", StringComparison.CurrentCultureIgnoreCase) > -1
                                     || progInfo.UninstallString.IndexOf("explorer", StringComparison.CurrentCultureIgnoreCase) > -1)
                                    {
                                        continue;
                                    }
                                    // Without a '%' the string is tried as a file name under
                                    // system32, then as a command line with a full path. A hit
                                    // accepts the entry. A miss is recorded and then falls through,
                                    // so the same key can also be recorded as
                                    // NotExistingUninstallers.
                                    if (progInfo.UninstallString.IndexOf("%") < 0)
                                    {
                                        string strFile, strArgs;
                                        if (!File.Exists(CALNOREN.CMM.GetSystem32Path + "\\" + progInfo.UninstallString)
                                            && !Utils.ExtractArguments(progInfo.UninstallString, out strFile, out strArgs)
                                            && !Utils.ExtractArguments2(progInfo.UninstallString, out strFile, out strArgs))
                                        {
                                            StoreInvalidKey("Application.NoPathUninstallers", subKey.ToString(), "File not found");
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }

                                    //uninst.exe /custom:env/InstallFile.sip
                                    string strPath = progInfo.UninstallString.Replace("open", "").Replace("%system32_folder%", CALNOREN.CMM.GetSystem32Path);
                                    // Before this line, every case-sensitive "open" was removed
                                    // from the string and %system32_folder% was expanded.
                                    strPath = CALNOREN.CMM.GetFullFileName(strPath);

                                    // An empty resolved path counts as fine. For "uninst.exe
                                    // /custom:env\InstallFile.sip", "/custom:" comes before a
                                    // backslash, so the entry is accepted. With no backslash after
                                    // it, IndexOf returns -1, the test fails and the entry is
                                    // recorded.
                                    if (strPath.Length > 0 && !(File.Exists(strPath)))
                                    {

                                        int nPos = strPath.IndexOf("/custom:");
                                        if (nPos >= 0 && nPos < strPath.IndexOf(@"\", nPos))
                                        {
                                            continue; /* It's all right */
                                        }
                                        StoreInvalidKey("Application.NotExistingUninstallers", subKey.ToString(), "File in uninstaller not found");
                                        // An uninstaller recorded as missing skips the icon and
                                        // location checks; they run only when the uninstaller is
                                        // found or there is no uninstall string.
                                        continue;
                                    }
                                }

                                if (!string.IsNullOrEmpty(progInfo.DisplayIcon) && !Utils.IconExists(progInfo.DisplayIcon))
                                {
                                    StoreInvalidKey("Application.IconPaths", subKey.ToString(), "DisplayIcon not found or not installed");
                                }

                                // A location passes if it exists either as a directory or as a
                                // file.
                                if (!string.IsNullOrEmpty(progInfo.InstallLocation) && !Utils.DirExists(progInfo.InstallLocation) && !Utils.FileExists(progInfo.InstallLocation))
                                {
                                    StoreInvalidKey("Application.InstallLocation", subKey.ToString(), "Existing the install  programs  folder  is not found");
                                }

                                if (!string.IsNullOrEmpty(progInfo.InstallSource) && !Utils.DirExists(progInfo.InstallSource) && !Utils.FileExists(progInfo.InstallSource))
                                {
                                    StoreInvalidKey("Application.invalidKeys", subKey.ToString(), "Invalid Keys, app DisplayIcon empty, or app not installed");
                                }

                                if (progInfo.SlowCache && !string.IsNullOrEmpty(progInfo.FileName) && !Utils.FileExists(progInfo.FileName))
                                {
                                    // Records the slow-info cache key given by ProgramInfo, not
                                    // the Uninstall entry itself.
                                    StoreInvalidKey("Application.InfoCacheKeys", progInfo.SlowInfoCacheRegKey);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (subKey != null)
                            subKey.Dispose();
                    }
                }

                regKey.Close();

                //check the invalid keys under ARP cache
                checkARPCache(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Management\ARPCache"));
                // The per-user ARP cache: its entries may belong to per-user programs as well.
                checkARPCache(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Management\ARPCache"));
            }
            catch (Exception ex)
            {
                // One failing entry ends the whole scan, including the ARP cache checks.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// check the invalid keys under ARP cache
        /// </summary>
        private void checkARPCache(RegistryKey regKey)
        {
            // Counted before the null check, so the step total set in Scan is reached even when a
            // cache key is missing.
            Step(m_Total);

            if (regKey == null)
                return;

            foreach (string subKeyName in regKey.GetSubKeyNames())
            {
                // Registry paths are case-insensitive, so "windows" matches the Windows key. An
                // entry is kept when the machine's or the user's Uninstall key holds its program.
                if (OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Microsoft\windows\CurrentVersion\Uninstall\" + subKeyName) == null
                    && OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + subKeyName) == null)
                {
                    // Records the full key path with the hive name, such as
                    // HKEY_LOCAL_MACHINE\...\ARPCache\entry.
                    StoreInvalidKey("Application.ARPCache", string.Format(@"{0}\{1}", regKey.Name, subKeyName));
                }
            }
        }
    }
}
