/*
 * Splits the subkey names of HKEY_CLASSES_ROOT into two lists: names that start with a dot go to
 * the extension list, and all others go to the other list. Scan appends to both lists without
 * clearing them, so a second call adds each name again.
 */
using Microsoft.Win32;
using System.Collections.Generic;

namespace RegScanner
{
    class NFileType
    {
        private List<string> m_FilesExteList = new List<string>();
        private List<string> m_FilesList = new List<string>();

        private RegistryKey m_CRootKey = Registry.ClassesRoot;
        /// <summary>
        /// OpenSubKey opens the key read-only and gives null if it does not exist.
        /// </summary>
        private RegistryKey m_HKCUFileExtsKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\FileExts");

        public void Scan()
        {
            GetFilesList();
        }

        /// <summary>
        /// 处理扩展项
        /// </summary>
        /// <param name="CRootKey">HKEY_CLASSES_ROOT项</param>
        private void ScanFileExte(RegistryKey CRootKey)
        {
            // With a null root key, nothing is scanned.
            if (CRootKey == null) return;
            foreach (string strKey in m_FilesExteList)
            {
                RegistryKey fileKey = CRootKey.OpenSubKey(strKey);
                try
                {
                    if (fileKey != null)
                    {
                        // The default value is read by the empty name. Values that are not strings
                        // come back as null and are skipped.
                        string valueStr = fileKey.GetValue("") as string;
                        if (!string.IsNullOrEmpty(valueStr))
                        {
                            //查找关联文件
                            m_FilesList.Contains(valueStr);
                        }
                    }
                }
                finally
                {
                    // Each opened extension key is disposed in finally, even if reading it throws.
                    if (fileKey != null) fileKey.Dispose();
                }
            }
        }

        /// <summary>
        /// 处理默认图标项
        /// </summary>
        private void ScanDefaultIcon(RegistryKey CRootKey)
        {

        }

        /// <summary>
        /// 处理shell命令项
        /// </summary>
        private void ScanShellCommand()
        {

        }

        private void GetFilesList()
        {
            foreach (string strFileKey in m_CRootKey.GetSubKeyNames())
            {
                // For example, ".txt" goes to m_FilesExteList and "txtfile" goes to m_FilesList.
                if (strFileKey.Substring(0, 1).Equals(@"."))
                    m_FilesExteList.Add(strFileKey);
                else
                    m_FilesList.Add(strFileKey);
            }
        }
    }
}
