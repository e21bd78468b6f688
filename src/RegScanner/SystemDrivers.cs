/*
 * Reads each value under the machine's system-resources Drivers key as a file path. It records the
 * value name when the path is non-empty and no file exists there. Values that are not strings read
 * as null and are skipped. Each value adds one Step.
 */
using System;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>
    /// a plugin for win system drivers checking
    /// </summary>
    class SystemDrivers : RegScannerBase
    {
        /// <summary>
        /// scan the system driver key
        /// </summary>
        public void Scan()
        {
            RegistryKey systemDriversKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"SYSTEM\CurrentControlSet\Control\SystemResources\Drivers");
            if (systemDriversKey == null)
                return;

            String[] arrNames = OperateReg.GetValueNames(systemDriversKey);
            m_Total = arrNames.Length;
            foreach (String driverName in arrNames)
            {
                //raise event
                Step(m_Total);

                String strDriverPath = systemDriversKey.GetValue(driverName) as String;
                UpdateScannerPath(strDriverPath);
                // UpdateScannerPath has already received the path, even when it is null.
                if (!string.IsNullOrEmpty(strDriverPath) && !Utils.FileExists(strDriverPath))
                {
                    StoreInvalidKey("Drivers.Files", systemDriversKey.Name, driverName);
                }
            }
            systemDriversKey.Close();
        }        
    }
}
