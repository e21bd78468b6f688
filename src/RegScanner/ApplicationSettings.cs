/*
 * Finds GDI+ application-settings registry subkeys that hold no values and no subkeys, and reports
 * each one through StoreInvalidKey. Scan opens the AppSettings key under HKLM and HKCU, plus the
 * Wow6432Node copies on 64-bit systems, adds their subkey counts to m_Total, and hands each key
 * with its subkey names to ScanRegistryKey, which tests each subkey with IsEmptyRegistryKey and
 * then closes the keys.
 */
using Microsoft.Win32;

namespace RegScanner
{
    class ApplicationSettings : RegScannerBase
    {
        #region public methods

        public void Scan()
        {
            RegistryKey regKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Microsoft\GDIplus\AppSettings");
            string[] arrSubKeyNames = null;
            if (regKey != null)
            {
                arrSubKeyNames = OperateReg.GetSubKeyNames(regKey);
                // All subkey names are read before any scanning, so m_Total holds the full count
                // of items while the scan runs.
                m_Total = arrSubKeyNames.Length;
            }

            RegistryKey regKey2 = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"SOFTWARE\Microsoft\GDIplus\AppSettings");
            string[] arrSubKeyNames2 = null;
            if (regKey2 != null)
            {
                arrSubKeyNames2 = OperateReg.GetSubKeyNames(regKey2);
                m_Total += arrSubKeyNames2.Length;
            }
            RegistryKey regKey3 = null;
            RegistryKey regKey4 = null;
            string[] arrSubKeyNames3 = null;
            string[] arrSubKeyNames4 = null;
            if (Utils.Is64BitOS)
            {
                regKey3 = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\GDIplus\AppSettings");
                arrSubKeyNames3 = OperateReg.GetSubKeyNames(regKey3);
                m_Total += arrSubKeyNames3.Length;

                regKey4 = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"SOFTWARE\Wow6432Node\Microsoft\GDIplus\AppSettings");
                arrSubKeyNames4 = OperateReg.GetSubKeyNames(regKey4);
                m_Total += arrSubKeyNames4.Length;
                
            }

            // A key that could not be opened leaves its name array null and is skipped.
            if (arrSubKeyNames != null)
            {
                ScanRegistryKey(arrSubKeyNames, regKey);
            }
            if (arrSubKeyNames2 != null)
            {
                ScanRegistryKey(arrSubKeyNames2, regKey2);
            }
            if (arrSubKeyNames3 != null)
            {
                ScanRegistryKey(arrSubKeyNames3, regKey3);
            }
            if (arrSubKeyNames4 != null)
            {
                ScanRegistryKey(arrSubKeyNames4, regKey4);
            }
        }

        #endregion

        #region private methods

        private void ScanRegistryKey(string[] arrSubKeyNames, RegistryKey baseRegKey)
        {
            foreach (string strSubKeyName in arrSubKeyNames)
            {
                // A subkey that cannot be opened comes back null, and IsEmptyRegistryKey does not
                // report it.
                RegistryKey regSubKey = OperateReg.OpenSubKey(baseRegKey, strSubKeyName);
                if (IsEmptyRegistryKey(regSubKey))
                {
                    StoreInvalidKey("应用程序使用的已丢失/无效的注册表项", baseRegKey.Name + @"\" + strSubKeyName);
                }
                if (regSubKey != null)
                    regSubKey.Close();
            }
            // Closes the base key after its subkeys are scanned, so each base key is used for one
            // scan only. A Wow6432Node key that is missing comes here as null with no subkeys.
            if (baseRegKey != null)
                baseRegKey.Close();
        }

        private bool IsEmptyRegistryKey(RegistryKey regKey)
        {
            if (regKey == null)
            {
                return false;
            }

            // The path is reported for every subkey that was opened, whether or not it is empty.
            UpdateScannerPath(regKey.ToString());
            int iValueCount = regKey.ValueCount;
            int iSubKeyCount = regKey.SubKeyCount;
            // A key whose only data is a default value is counted as holding one value, so it is
            // not reported as empty.
            if (regKey.ValueCount == 0 && regKey.GetValue("") != null)
            {
                iValueCount = 1;
            }
            return iValueCount == 0 && iSubKeyCount == 0;
        }

        #endregion
    }
}
