/*
 * Walks the value names of the local machine SharedDLLs key, treating each as a file path, and
 * records every non-empty name whose file is missing as an invalid entry.
 */
using Microsoft.Win32;

namespace RegScanner
{
    class SharedDLL : RegScannerBase
    {
        #region Interface
        public void Scan()
        {
            RegistryKey regKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs");
            if (regKey == null) return;

            string[] names = OperateReg.GetValueNames(regKey);
            m_Total = names.Length;
            foreach (string name in names)
            {
                UpdateScannerPath(name);
                // Empty names are counted in the total but never reported.
                if (!string.IsNullOrEmpty(name) && !Utils.FileExists(name))
                {
                    StoreInvalidKey(typeof(SharedDLL).Name, regKey.Name, name);
                }
            }
            regKey.Close();
        }
        #endregion
    }
}
