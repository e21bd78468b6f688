namespace CALNOREN
{
    using Microsoft.Win32;
    using System;

    /// <summary>
    /// 操作注册表函数
    /// </summary>
    public class RegistryEdit
    {
        /// <summary>
        /// 获取注册表键值
        /// </summary>
        /// <param name="reg">注册表项信息</param>
        /// <returns>键值</returns>
        public string GetOneValue(RegistryClass reg)
        {
            // Stays null when the key or value is absent: GetValue then yields null, ToString
            // throws, and the empty catch leaves str unset. Any other failure also gives null.
            // Binary data comes back as hex bytes, a multi-string as its lines.
            string str = null;
            try
            {
                object value = Microsoft.Win32.Registry.GetValue(reg._RegPath, reg._ValueName, null);
                str = value is byte[] ? BitConverter.ToString((byte[])value)
                    : value is string[] ? string.Join(Environment.NewLine, (string[])value) : value.ToString();
            }
            catch
            {
            }
            return str;
        }
        public string[] GetAllValues(RegistryClass reg)
        {
            string[] valueNames;
            try
            {
                RegistryKey tempKey = null;
                // Opened read-only and not created: a missing key gives the fallback below.
                tempKey = GetKey(reg._RegPath, false);
                valueNames = new string[tempKey.GetValueNames().Length];
                valueNames = tempKey.GetValueNames();
            }
            catch (Exception)
            {
                // On any failure, including GetKey returning null for an unrecognised root, this
                // returns a one-element array holding null rather than an empty array. Callers
                // must not treat Length > 0 as "found".
                return new string[1];
            }
            return valueNames;
        }
        public string[] GetAllSubKeys(RegistryClass reg)
        {
            string[] subKeyNames;
            try
            {
                RegistryKey tempKey = null;
                tempKey = GetKey(reg._RegPath, false);
                subKeyNames = new string[tempKey.GetSubKeyNames().Length];
                subKeyNames = tempKey.GetSubKeyNames();
            }
            catch (Exception)
            {
                return new string[1];
            }
            return subKeyNames;
        }
        /// <summary>
        /// 设置注册表键值
        /// </summary>
        /// <param name="reg">注册表项信息</param>
        /// <remarks>
        /// 当指定项不存在时，自动创建项
        /// </remarks>
        public bool SetValue(RegistryClass reg)
        {
            try
            {
                Microsoft.Win32.Registry.SetValue(reg._RegPath, reg._ValueName, reg._Value, reg._ValueType);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool SetSubKey(RegistryClass reg)
        {
            try
            {
                RegistryKey tempKey = null;
                try
                {
                    tempKey = GetKey(reg._RegPath);
                    // CreateSubKey opens the subkey if it already exists, so an existing subkey
                    // also gives true.
                    tempKey.CreateSubKey(reg._SubKeyName, RegistryKeyPermissionCheck.Default);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 删除注册表键值
        /// </summary>
        /// <param name="reg">注册表项信息</param>
        /// <remarks>
        /// 当指定项不存在时，自动创建项
        /// </remarks>
        public bool DeleteValue(RegistryClass reg)
        {
            try
            {
                RegistryKey tempKey = null;
                tempKey = GetKey(reg._RegPath);
                // Passing true makes a missing value throw, so a value that does not exist gives
                // false.
                tempKey.DeleteValue(reg._ValueName, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool DeleteSubKey(RegistryClass reg)
        {
            try
            {
                // Strips a trailing "\" + SubKeyName so the path names the parent key. For example,
                // "HKEY_CURRENT_USER\Software\A" with SubKeyName "A" becomes
                // "HKEY_CURRENT_USER\Software"; a path that names the parent stays as it is.
                string strParent = reg._RegPath;
                if (strParent.EndsWith(@"\" + reg._SubKeyName, StringComparison.OrdinalIgnoreCase))
                    strParent = strParent.Substring(0, strParent.Length - reg._SubKeyName.Length - 1);
                RegistryKey tempKey = GetKey(strParent);
                // DeleteSubKey throws when the subkey has children of its own, so such a key gives
                // false.
                tempKey.DeleteSubKey(reg._SubKeyName,true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 从路径解析出根项项名称
        /// </summary>
        /// <param name="KeyPath">键完整路径名称</param>
        /// <returns>根键项名程</returns>
        private string GetRootName(string KeyPath)
        {
            // Returns the text before the first backslash. A null or empty path gives "", which
            // matches no case in GetKey.
            string[] arr = null;
            if (!string.IsNullOrEmpty(KeyPath))
            {
                arr = KeyPath.Split('\\');
            }
            else
            {
                arr = new string[] { "" };
            }
            return arr[0];
        }
        /// <summary>
        /// 打开注册表中指定目录
        /// </summary>
        /// <param name="KeyPath">要打开的注册表路径</param>
        /// <returns>打开的注册表键</returns>
        /// <remarks>
        /// 当指定目录不存在时,自动新建目录; for reading (bWritable false) it is opened read-only
        /// and not created.
        /// </remarks>
        public RegistryKey GetKey(string KeyPath, bool bWritable = true)
        {
            RegistryKey objResult = null;
            try
            {
                string[] arr = null;
                string subName = null;
                string rootName = null;
                rootName = GetRootName(KeyPath).Trim();
                // Splits on the root name to get the remainder, and Substring(1) drops its leading
                // backslash. For "HKEY_CURRENT_USER\Software\A" the root is "HKEY_CURRENT_USER",
                // the split gives "\Software\A", and subName becomes "Software\A". A path holding
                // only the root leaves no entries, so arr[0] throws and the result is null.
                arr = KeyPath.Trim().Split(new string[] { rootName }, StringSplitOptions.RemoveEmptyEntries);
                subName = arr[0].Substring(1);
                switch (rootName)
                {
                    case @"HKEY_CLASSES_ROOT":
                        // Opens writable and falls back to creating the key, so a missing path is
                        // always created under a known root when writing.
                        objResult = Registry.ClassesRoot.OpenSubKey(subName, bWritable);
                        if (objResult != null || !bWritable) break;
                        objResult = Registry.ClassesRoot.CreateSubKey(subName);
                        break;
                    case @"HKEY_CURRENT_USER":
                        objResult = Registry.CurrentUser.OpenSubKey(subName, bWritable);
                        if (objResult != null || !bWritable) break;
                        objResult = Registry.CurrentUser.CreateSubKey(subName);
                        break;
                    case @"HKEY_LOCAL_MACHINE":
                        objResult = Registry.LocalMachine.OpenSubKey(subName, bWritable);
                        if (objResult != null || !bWritable) break;
                        objResult = Registry.LocalMachine.CreateSubKey(subName);
                        break;
                    case @"HKEY_USERS":
                        objResult = Registry.Users.OpenSubKey(subName, bWritable);
                        if (objResult != null || !bWritable) break;
                        objResult = Registry.Users.CreateSubKey(subName);
                        break;
                    case @"HKEY_CURRENT_CONFIG":
                        objResult = Registry.CurrentConfig.OpenSubKey(subName, bWritable);
                        if (objResult != null || !bWritable) break;
                        objResult = Registry.CurrentConfig.CreateSubKey(subName);
                        break;
                    // For an unknown root the result is null, and callers that dereference it end
                    // in their catch and return false or the fallback.
                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
            return objResult;
        }
    }

}
