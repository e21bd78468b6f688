/*
 * Gathers usage traces under the current user's registry hive, such as MRU lists and open-with
 * lists. It opens a fixed set of keys and makes two passes over them. The first pass adds every
 * value name to m_Total, so that Step knows the total number of steps. The second pass reports
 * each name as progress and records every non-empty one as a registry rubbish entry. Keys that
 * fail to open are skipped in both passes.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace RegScanner
{
    class UserTraces : RegScannerBase
    {
        public void Scan()
        {
            // Entries can be null when a key does not exist or cannot be opened, and the order of
            // the list sets the scan order.
            List<RegistryKey> regKeysList = new List<RegistryKey>();
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.exe\OpenWithList"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.lnk\OpenWithList"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\Shell\Associates\.exe\OpenList"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Classes\Applications\Photoshop.exe\SupportedTypes"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Classes\Applications\AcroRd32.exe\SupportedTypes"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\RecentDocs"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\OpenSavePidlMRU\*"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\WordWheelQuery"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoComplete"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Wpad"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Office\11.0\Word\File MRU"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Office\11.0\Word\Data"));
            regKeysList.Add(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
                @"Software\Microsoft\Office\11.0\Picture Placeholder\24\File"));

            foreach (RegistryKey regKey in regKeysList)
            {
                if (regKey == null)
                {
                    continue;
                }
                string[] valueNames = OperateReg.GetValueNames(regKey);
                // This adds to whatever m_Total already holds and does not reset it, so keys with
                // 3 and 5 values add 8.
                this.m_Total += valueNames.Length;
            }

            foreach (RegistryKey regKey in regKeysList)
            {
                if (regKey == null)
                {
                    continue;
                }
                string[] keyValueNames = OperateReg.GetValueNames(regKey);
                foreach (string keyValueName in keyValueNames)
                {
                    // Progress advances for every name, including the empty one, so the number of
                    // steps matches what the first pass counted.
                    this.Step(this.m_Total);
                    this.UpdateScannerPath(regKey.Name + "\t" + keyValueName);
                    // An empty name is the key's default value, so default values are reported as
                    // progress but are never stored.
                    if (!string.IsNullOrEmpty(keyValueName))
                    {
                        this.StoreInvalidKey("注册表垃圾", regKey.Name, keyValueName);
                    }
                }
                // Keys stay open after the first pass so they can be reused here, and each one is
                // closed only after its values have been stored.
                regKey.Close();
            }
        }
    }
}
