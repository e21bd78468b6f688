/*
 * Walks every key under both Software roots and reports each one that holds nothing at all. The
 * total counts only the direct subkeys of the two roots, so progress steps once per top-level
 * subkey while CheckKey recurses below it without stepping.
 */
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>
    /// Finds keys under the users' and the machine's Software keys that hold no value, no default
    /// value and no subkey.
    /// </summary>
    class EmptyRegistryKey : RegScannerBase
    {
        public void Scan()
        {
            RegistryKey userKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software");
            RegistryKey machineKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, "SOFTWARE");
            string[] arrUserNames = OperateReg.GetSubKeyNames(userKey);
            string[] arrMachineNames = OperateReg.GetSubKeyNames(machineKey);
            m_Total = arrUserNames.Length + arrMachineNames.Length;
            ScanKeys(userKey, arrUserNames);
            ScanKeys(machineKey, arrMachineNames);
        }

        private void ScanKeys(RegistryKey parentKey, string[] arrNames)
        {
            foreach (string strName in arrNames)
            {
                Step(m_Total);
                // CheckKey closes each key it is given, and returns at once when the key could not
                // be opened.
                CheckKey(OperateReg.OpenSubKey(parentKey, strName));
            }
            if (parentKey != null)
            {
                parentKey.Close();
            }
        }

        /// <summary>Reports the key when empty, else walks its subkeys.</summary>
        private void CheckKey(RegistryKey regKey)
        {
            if (regKey == null)
            {
                return;
            }
            UpdateScannerPath(regKey.Name);
            string[] arrSubKeyNames = OperateReg.GetSubKeyNames(regKey);
            // A key with only a default value, or only named values, is kept.
            if (arrSubKeyNames.Length == 0 && OperateReg.GetValueNames(regKey).Length == 0 && regKey.GetValue("") == null)
            {
                StoreInvalidKey("EmptyRegistryKey", regKey.Name);
            }
            foreach (string strName in arrSubKeyNames)
            {
                // Each child is opened, checked and closed by its own call before this key is
                // closed.
                CheckKey(OperateReg.OpenSubKey(regKey, strName));
            }
            regKey.Close();
        }
    }
}
