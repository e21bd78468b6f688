/*
 * Scans one current-user registry key value by value. Each value name is read as a file path
 * followed by comma-separated extras, and every rooted path whose file is absent is recorded as
 * invalid. Progress is reported through the base class for each name.
 */
using Microsoft.Win32;
using CALNOREN;

namespace RegScanner
{
	/// <summary>
	/// 影响系统启动的注册表
	/// 启动项扫描器：继承实现 MUICache
	/// </summary>
    internal class MUICache : RegScannerBase
    {
        /// <summary>
        /// 扫描注册表的方法
        /// </summary>
        public void Scan()
        {
            RegistryKey registryKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, StringTable.Get(136918));
            if (registryKey == null)
            {
                return;
            }
            string[] valueNames = OperateReg.GetValueNames(registryKey);
            // Set before the loop so each Step call measures progress against the full count.
            this.m_Total = valueNames.Length;
            foreach (string valueName in valueNames)
            {
                this.Step(m_Total);
                base.UpdateScannerPath(valueName);
                if (!string.IsNullOrEmpty(valueName))
                {
                    string[] parts = valueName.Split(',');
                    string filePath = parts[0].Replace(StringTable.Get(137016), "");
                    filePath = filePath.Replace(StringTable.Get(137022), "");
                    filePath = filePath.Replace(StringTable.Get(137028), "");
                    // Bare names with no directory or root are skipped rather than checked, so
                    // they are never flagged.
                    if (!string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(filePath)) && !string.IsNullOrEmpty(System.IO.Path.GetPathRoot(filePath)) && !Utils.FileExists(filePath))
                    {
                        base.StoreInvalidKey(StringTable.Get(137036), registryKey.Name, valueName);
                    }
                }
            }
            registryKey.Close();
        }
    }
}
