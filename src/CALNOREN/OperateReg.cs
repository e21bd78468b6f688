/*
 * Wraps Microsoft.Win32 registry access so that failures come back as null, an empty array or
 * false instead of exceptions. Callers pick a root hive through RegType and open a key read-only
 * or writable. They then pass that key to the overloads that open child keys, list subkey and
 * value names, read a value or delete one. Each opener returns null on failure, and each key-based
 * helper tolerates a null key, so calls can be chained without checks in between. Returned keys
 * are open handles the caller must close, except after a successful DeleteValueWithClose.
 */
using Microsoft.Win32;

namespace CALNOREN
{
    class OperateReg
    {
        #region 操作注册表类别枚举
        /// <summary>
        /// Selects the root hive for the RegType-based openers; each member maps to the Registry
        /// field of the same name.
        /// </summary>
        internal enum RegType
        {
            ClassesRoot,
            CurrentConfig,
            CurrentUser,
            LocalMachine,
            Users
        }
        #endregion

        #region 公共静态函数

        /// <summary>
        /// 打开一个注册表
        /// </summary>
        /// <param name="eRegType"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        internal static RegistryKey OpenSubKey(RegType eRegType, string strPath)
        {
            // Stays null if the key does not exist, if any exception is swallowed below, or if
            // eRegType is outside the five members, since the switch has no default; for example
            // CurrentUser with "Software" opens HKEY_CURRENT_USER\Software read-only.
            RegistryKey registryKey = null;
            try
            {
                switch (eRegType)
                {
                    case RegType.ClassesRoot:
                        registryKey = Registry.ClassesRoot.OpenSubKey(strPath);
                        break;
                    case RegType.CurrentConfig:
                        registryKey = Registry.CurrentConfig.OpenSubKey(strPath);
                        break;
                    case RegType.CurrentUser:
                        registryKey = Registry.CurrentUser.OpenSubKey(strPath);
                        break;
                    case RegType.LocalMachine:
                        registryKey = Registry.LocalMachine.OpenSubKey(strPath);
                        break;
                    case RegType.Users:
                        registryKey = Registry.Users.OpenSubKey(strPath);
                        break;
                }
            }
            catch
            {
            }
            return registryKey;
        }

        /// <summary>
        /// 打开一个注册表并且可以修改
        /// </summary>
        /// <param name="eRegType"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        internal static RegistryKey OpenSubKeyWithWrite(RegType eRegType, string strPath)
        {
            // Same hive dispatch as the read-only opener, but with write access, which DeleteValue
            // needs on the returned key; null means missing, failed or unknown enum value.
            RegistryKey registryKey = null;
            try
            {
                switch (eRegType)
                {
                    case RegType.ClassesRoot:
                        registryKey = Registry.ClassesRoot.OpenSubKey(strPath, true);
                        break;
                    case RegType.CurrentConfig:
                        registryKey = Registry.CurrentConfig.OpenSubKey(strPath, true);
                        break;
                    case RegType.CurrentUser:
                        registryKey = Registry.CurrentUser.OpenSubKey(strPath, true);
                        break;
                    case RegType.LocalMachine:
                        registryKey = Registry.LocalMachine.OpenSubKey(strPath, true);
                        break;
                    case RegType.Users:
                        registryKey = Registry.Users.OpenSubKey(strPath, true);
                        break;
                }
            }
            catch
            {
            }
            return registryKey;
        }

        /// <summary>
        /// 打开子健
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        internal static RegistryKey OpenSubKey(RegistryKey regKey, string strPath)
        {
            // A null parent yields null, so a failed open can be passed straight in and the
            // failure carries down a chain of calls.
            if (regKey == null)
            {
                return null;
            }
            try
            {
                return regKey.OpenSubKey(strPath);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 以写入模式打开子键
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        internal static RegistryKey OpenSubKeyWithWrite(RegistryKey regKey, string strPath)
        {
            // As in the read-only overload, a null parent or any exception gives null, and the
            // caller closes the returned key.
            if (regKey == null)
            {
                return null;
            }
            try
            {
                return regKey.OpenSubKey(strPath, true);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 获取指定注册表项下的子项
        /// </summary>
        /// <param name="regKey"></param>
        /// <returns></returns>
        internal static string[] GetSubKeyNames(RegistryKey regKey)
        {
            if (regKey == null)
            {
                // An empty array, not null, is returned for a null key or a failed read, so
                // callers can iterate the result directly; GetValueNames below follows the same
                // rule.
                return new string[0];
            }
            try
            {
                return regKey.GetSubKeyNames();
            }
            catch
            {
            }
            return new string[0];
        }

        /// <summary>
        /// 获取指定注册表项名称与取值
        /// </summary>
        /// <param name="regKey"></param>
        /// <returns></returns>
        internal static string[] GetValueNames(RegistryKey regKey)
        {
            if (regKey == null)
            {
                return new string[0];
            }
            try
            {
                return regKey.GetValueNames();
            }
            catch
            {
            }
            return new string[0];
        }

        /// <summary>
        /// 获取该名称对应的数据,如果不存在则返回 null
        /// </summary>
        /// <param name="key"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        internal static object GetValue(RegistryKey key, string strName)
        {
            try
            {
                // A missing name gives the default null; a null key throws and the catch also
                // returns null, so null cannot tell a missing value from an error.
                return key.GetValue(strName, null);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 删除对应的名称
        /// </summary>
        /// <param name="key"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        internal static bool DeleteValue(RegistryKey key, string strName)
        {
            try
            {
                // Passing false makes a nonexistent name count as success, so true is returned
                // then too; false comes only from an exception, such as a null key or one opened
                // without write access.
                key.DeleteValue(strName, false);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 删除对应的名称
        /// </summary>
        /// <param name="key"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        internal static bool DeleteValueWithClose(RegistryKey key, string strName)
        {
            try
            {
                // If DeleteValue throws, Close is skipped and the caller still owns the open key;
                // on success the key is closed and must not be used again.
                key.DeleteValue(strName, false);
                key.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }
        #endregion
    }
}
