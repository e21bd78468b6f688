/*
 * Wraps Microsoft.Win32 registry calls so callers never see an exception, because the open, read
 * and delete helpers return null, an empty array or false on failure. Keys are opened read-only or
 * writable, either from a predefined root chosen by RegType or from a key that is already open.
 * The caller owns what is returned and closes it, except in DeleteValueWithClose.
 */
using Microsoft.Win32;

namespace RegScanner
{
	/// <summary>
	/// 注册表操作类
	/// </summary>
    internal class OperateReg
    {
        /// <summary>
        /// Selects the predefined root that the RegType-based open methods start from, and each
        /// member maps to the Registry field of the same name.
        /// </summary>
        internal enum RegType
        {
            ClassesRoot,
            CurrentConfig,
            CurrentUser,
            LocalMachine,
            Users
        }

		/// <summary>
		/// 打开注册表的SubKey
		/// </summary>
        internal static RegistryKey OpenSubKey(RegType eRegType, string strPath)
        {
            // Stays null when the subkey does not exist, since RegistryKey.OpenSubKey returns null
            // then, and also when opening throws, for example for lack of permission.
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
		/// 打开注册表的SubKey
		/// </summary>
        internal static RegistryKey OpenSubKeyWithWrite(RegType eRegType, string strPath)
        {
            // Same mapping as OpenSubKey, but the true argument asks for write access, which
            // DeleteValue needs on the returned key.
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
		/// 打开注册表的SubKey
		/// </summary>
        internal static RegistryKey OpenSubKey(RegistryKey regKey, string strPath)
        {
            // A null parent, such as the result of a failed earlier open, yields null, so opens
            // can be chained without checks in between.
            if (regKey == null)
            {
                return null;
            }
            try
            {
                // Read-only, like the other OpenSubKey overload: reading needs no write rights.
                return regKey.OpenSubKey(strPath);
            }
            catch
            {
            }
            return null;
        }

		/// <summary>
		/// 打开注册表的SubKey
		/// </summary>
        internal static RegistryKey OpenSubKeyWithWrite(RegistryKey regKey, string strPath)
        {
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
		/// 获取注册表的Keys
		/// </summary>
        internal static string[] GetSubKeyNames(RegistryKey regKey)
        {
            if (regKey == null)
            {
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
		/// 获取注册表键值
		/// </summary>
        internal static string[] GetValueNames(RegistryKey regKey)
        {
            if (regKey == null)
            {
                // An empty array rather than null lets callers loop over the result directly, as
                // MUICache does with value names.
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
		/// 获取注册表键值
		/// </summary>
        internal static object GetValue(RegistryKey key, string strName)
        {
            // There is no null check here; a null key throws inside the try and becomes a null
            // result like any other failure.
            try
            {
                return key.GetValue(strName, null);
            }
            catch
            {
            }
            return null;
        }

		/// <summary>
		/// 删除注册表键
		/// </summary>
        internal static bool DeleteValue(RegistryKey key, string strName)
        {
            try
            {
                // With false as the second argument, a missing value is not an error, so true is
                // returned both when the value was removed and when it was never there.
                key.DeleteValue(strName, false);
                return true;
            }
            catch
            {
            }
            return false;
        }

		/// <summary>
		/// 删除注册表项
		/// </summary>
        internal static bool DeleteValueWithClose(RegistryKey key, string strName)
        {
            try
            {
                key.DeleteValue(strName, false);
                // Close runs only after a successful delete; if DeleteValue throws, false is
                // returned and the key is left open.
                key.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
