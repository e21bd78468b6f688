/*
 * Checks each App Paths entry's default value, the program it registers, and reports the entry
 * when that file is not found. One progress step is taken per entry, and the program path, not the
 * key name, is shown as the path being scanned.
 */
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>
    /// Finds App Paths entries whose program, the default value of the entry, is not on disk.
    /// </summary>
    class ApplicationPaths : RegScannerBase
    {
        public void Scan()
        {
            RegistryKey appPathsKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths");
            if (appPathsKey == null)
                return;

            string[] arrNames = OperateReg.GetSubKeyNames(appPathsKey);
            m_Total = arrNames.Length;
            foreach (string strName in arrNames)
            {
                Step(m_Total);
                RegistryKey appKey = OperateReg.OpenSubKey(appPathsKey, strName);
                if (appKey == null)
                    continue;

                string strProgram = OperateReg.GetValue(appKey, "") as string;
                UpdateScannerPath(strProgram);
                // An entry with no default value or an empty one is not reported; a reported entry
                // is passed on by its key name with no value name.
                if (!string.IsNullOrEmpty(strProgram) && !Utils.FileExists(strProgram))
                {
                    StoreInvalidKey("ApplicationPaths", appKey.Name);
                }
                appKey.Close();
            }
            appPathsKey.Close();
        }
    }
}
