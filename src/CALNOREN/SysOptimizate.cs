/*
 * Applies or undoes Windows tweaks by writing registry values, and clears a few folders. Each
 * tweak is a pair of calls: a setter whose isNewValue picks the tweak value (true) or the restore
 * value (false), and a getter that returns a bool read from the current state. Every registry
 * write goes through SetRegistryValue, which first gates on RegistryEdit.GetKey and then calls
 * Registry.SetValue with a full key path. The registry getters open the key through OperateReg,
 * find the value name with IfExistName, check its kind and then compare its trimmed text. The
 * constructor reads total physical memory once, and XTWD_IoPageLockLimit sizes its value from it.
 * The items at the end are table-driven: Settings holds each item's location, kind and two values,
 * and the cleaning items delete from folders chosen by CleanTarget, then recheck those folders.
 */
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;

namespace CALNOREN
{
    /// <summary>
    /// The only per-instance state is the memory size read in the constructor; every other member
    /// either reads the registry and file system on demand or uses static data, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class SysOptimizate
    {
        /// <summary>
        /// Total physical memory in megabytes, from GlobalMemoryStatus's bytes, captured once in
        /// the constructor and read by XTWD_IoPageLockLimit to pick the lock limit.
        /// </summary>
        private ulong m_MemorySize;

        /// <summary>
        /// Native memory-status record with 32-bit sizes. Sequential layout keeps the fields in
        /// declaration order so the native call fills them in place. The constructor uses it when
        /// CMM.Is64BitOS is false.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_INFO
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            /// <summary>
            /// Total physical memory in bytes as a uint; the constructor widens it to ulong and
            /// divides it down to megabytes.
            /// </summary>
            public uint dwTotalPhys;
            public uint dwAvailPhys;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        }

        /// <summary>
        /// The same record with the six size fields widened to ulong, so a total above 4294967295
        /// bytes is not cut short; the constructor uses it when CMM.Is64BitOS is true.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_INFO_X64
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            /// <summary>
            /// As ulong, 8589934592 bytes survives intact and the constructor turns it into 8192
            /// MB.
            /// </summary>
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
            public ulong dwTotalPageFile;
            public ulong dwAvailPageFile;
            public ulong dwTotalVirtual;
            public ulong dwAvailVirtual;
        }

        /// <summary>
        /// Both overloads bind to the same kernel32 export; the compiler picks one by the struct
        /// type of the ref argument, so the struct the caller creates decides which layout gets
        /// filled.
        /// </summary>
        [DllImport("kernel32")]
        public static extern void GlobalMemoryStatus(ref MEMORY_INFO meminfo);

        [DllImport("kernel32")]
        public static extern void GlobalMemoryStatus(ref MEMORY_INFO_X64 meminfo);

        /// <summary>
        /// Converts bytes to megabytes by integer division, so any fraction is dropped: 2147483648
        /// bytes gives 2048, while 1073741823 bytes gives 1023 and not 1024, which puts
        /// XTWD_IoPageLockLimit in its 384–1023 branch rather than the top one.
        /// </summary>
        public SysOptimizate()
        {
            if (CMM.Is64BitOS)
            {
                MEMORY_INFO_X64 meminfo = new MEMORY_INFO_X64();
                GlobalMemoryStatus(ref meminfo);
                this.m_MemorySize = meminfo.dwTotalPhys / (1024 * 1024);
            }
            else
            {
                MEMORY_INFO meminfo = new MEMORY_INFO();
                GlobalMemoryStatus(ref meminfo);
                // The uint is cast to ulong before dividing so the quotient has the field's type;
                // 536870912 bytes / 1048576 = 512.
                this.m_MemorySize = (ulong)meminfo.dwTotalPhys / (1024 * 1024);
            }
        }

        /// <summary>
        /// Chooses setValue when isSetNew is true and defaultValue otherwise, so the same call both
        /// applies and undoes an item. KeyPath has to be a full path that starts with a root name
        /// Registry.SetValue accepts, such as the HKEY_ prefix SetSetting adds. valueType decides
        /// how objValue is stored. The result is true only when the write returned without
        /// throwing, not when a read-back matched.
        /// </summary>
        private bool SetRegistryValue(bool isSetNew, string KeyPath, string ValueName, object setValue, object defaultValue, RegistryValueKind valueType)
        {
            bool bApplied = false;
            object objValue;
            if (isSetNew)
                objValue = setValue;
            else
                objValue = defaultValue;
            // GetKey acts only as a gate here. When it returns null, nothing is written and false
            // comes back, so a value under a key that GetKey cannot find is never created by this
            // method.
            RegistryKey key = new RegistryEdit().GetKey(KeyPath);
            if (key != null)
            {
                try
                {
                    // Registry.SetValue creates the value if it is absent and converts objValue
                    // to valueType. A missing permission or a value that does not fit the kind
                    // throws, and the catch below turns that into false.
                    Registry.SetValue(KeyPath, ValueName, objValue, valueType);
                    bApplied = true;
                }
                catch (Exception)
                {
                    bApplied = false;
                }
            }
            return bApplied;
        }

        /// <summary>
        /// Linear scan with a culture-aware, case-insensitive match, since registry value names
        /// ignore case; an empty array returns false. Getters call it before GetValueKind, which
        /// throws for a name that is not present.
        /// </summary>
        private static bool IfExistName(string[] arrValueNames, string strKeyName)
        {
            foreach (string strName in arrValueNames)
            {
                // The first match ends the scan; duplicates differing only in case cannot occur in
                // one key, so the order does not change the answer.
                if (strName.Equals(strKeyName, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Stores a String value: the first of the two string arguments after the value name when
        /// isNewValue is true, the second otherwise. The bool is SetRegistryValue's success flag
        /// only.
        /// </summary>
        public bool XTWD_ShortenSoftwareErroTime(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4254), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4360), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4392), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4402), RegistryValueKind.String);
        }

        /// <summary>
        /// Returns true only when the key opens, the value exists, its kind is String and its
        /// trimmed text differs from the comparison string. A missing key, a missing value or
        /// another kind all give false, so this getter reads "anything but that string" as applied.
        /// </summary>
        public bool GetXTWD_ShortenSoftwareErroTime()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4408);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4440));
            if (subKey == null)
                return false;
            // OperateReg.GetValueNames lists the key's value names; the Length test lets a key
            // with no values skip the scan.
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                // Only a String value is compared; a value of any other kind leaves bApplied false
                // even though its name exists.
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    // GetValue's object is turned into text, and Trim drops surrounding spaces, so
                    // " abc " and "abc" compare the same.
                    string strValue = subKey.GetValue(name).ToString();
                    if (!strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4508)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Same shape as XTWD_ShortenSoftwareErroTime: two strings written with kind String, the
        /// first to apply and the second to undo.
        /// </summary>
        public bool XTWD_AutoEndTasks(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4514), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4596), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4624), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4630), RegistryValueKind.String);
        }

        /// <summary>
        /// Same checks as GetXTWD_ShortenSoftwareErroTime, but the key is opened under
        /// RegType.CurrentUser. True means the stored text is anything other than the comparison
        /// string, an empty string included.
        /// </summary>
        public bool GetXTWD_AutoEndTasks()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4636);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4664));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (!strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4710)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Both candidate values reach SetRegistryValue as boxed ints with kind DWord, so undo
        /// always writes 0. Worked cases: 4096 MB gives 131072, 512 MB gives 65536, 256 MB gives
        /// 32768 and 64 MB gives 2048. Sizes below 384 match only at exact values, so 300 MB or 255
        /// MB gives 0.
        /// </summary>
        public bool XTWD_IoPageLockLimit(bool isNewValue)
        {
            int iLockLimit;
            // Tests run top to bottom and the first match wins. A size matching no branch leaves
            // iLockLimit at 0, which is also the restore value, so setting then writes the same
            // value as restoring.
            if (this.m_MemorySize >= 1024UL)
                iLockLimit = 131072;
            else if (384UL <= this.m_MemorySize && this.m_MemorySize < 1024UL)
                iLockLimit = 65536;
            else if (this.m_MemorySize == 256UL)
                iLockLimit = 32768;
            else if (this.m_MemorySize == 192UL)
                iLockLimit = 16384;
            else if (this.m_MemorySize == 128UL)
                iLockLimit = 8192;
            else if (this.m_MemorySize == 96UL)
                iLockLimit = 4096;
            else if (this.m_MemorySize == 64UL)
                iLockLimit = 2048;
            else
                iLockLimit = 0;
            // The value is written as a DWord, so iLockLimit must stay within 32-bit range. Every
            // branch yields at most 131072.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4716), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4890), iLockLimit, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// A DWord comes back from GetValue as a boxed int, so ToString yields its decimal text,
        /// for example "65536", and Trim leaves it unchanged. True when that text differs from the
        /// comparison string.
        /// </summary>
        public bool GetXTWD_IoPageLockLimit()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4924);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4958));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                // The kind test is DWord here, so a value of this name stored as a String reads as
                // not applied.
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (!strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5094)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// 38 is the same number as the 0x26 that the OptimWin7Resp entry in Settings writes; the
        /// undo value is 2. Only the write's success is returned.
        /// </summary>
        public bool XTWD_Win32PriorityControl(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5100), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5230), 38, 2, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Two writes. The first call's result is discarded, so a failure there goes unreported and
        /// the result covers only the second write. Undoing the first write stores an empty string,
        /// which leaves the value present but with no text rather than removing it.
        /// </summary>
        public bool XTWD_MaxCollectionCount(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5274), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5356), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5400), "", RegistryValueKind.String);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5412), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5494), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5528), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5534), RegistryValueKind.String);
        }

        /// <summary>
        /// Unlike the XTWD getters above, this one tests for equality: true only when the trimmed
        /// String value equals the comparison string.
        /// </summary>
        public bool GetXTWD_MaxCollectionCount()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5540);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5584));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5630)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Two strings written with kind String; the getter below tests for equality under the
        /// CurrentUser root.
        /// </summary>
        public bool YHJM_MenuShowDelay(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5642), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5724), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5754), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5760), RegistryValueKind.String);
        }

        /// <summary>
        /// Reads under CurrentUser and tests for equality, as GetXTWD_MaxCollectionCount does.
        /// </summary>
        public bool GetYHJM_MenuShowDelay()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5770);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5800));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5846)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Same String-kind pattern: the first string applies the item and the second undoes it.
        /// </summary>
        public bool YHJM_MinAnimate(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5852), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5962), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5986), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5992), RegistryValueKind.String);
        }

        /// <summary>
        /// True only for an exact match after Trim; a different kind or text gives false.
        /// </summary>
        public bool GetYHJM_MinAnimate()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5998);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6022));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6096)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Writes DWord 1 to apply and 0 to undo; the getter below turns the stored int back into
        /// decimal text before comparing.
        /// </summary>
        public bool YHJM_AutoRestartShell(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6102), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6250), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Opens under LocalMachine; true only when the value's decimal text equals the comparison
        /// string.
        /// </summary>
        public bool GetYHJM_AutoRestartShell()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6286);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6322));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6432)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Same String-kind write as YHJM_MenuShowDelay, with its own key, name and value
        /// arguments.
        /// </summary>
        public bool YHJM_MenuShowDelay_New(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6438), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6602), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6632), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6638), RegistryValueKind.String);
        }

        /// <summary>
        /// Unlike GetYHJM_MenuShowDelay, which reads under CurrentUser, this getter opens its key
        /// under LocalMachine.
        /// </summary>
        public bool GetYHJM_MenuShowDelay_New()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6648);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6678));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6804)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 1 to apply, 0 to undo.
        /// </summary>
        public bool YHJM_DesktopProcess(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6810), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6950), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Reads under CurrentUser with a DWord kind test and an equality comparison.
        /// </summary>
        public bool GetYHJM_DesktopProcess()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6982);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7014));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7118)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Writes a four-byte Binary value. The apply and undo arrays differ, and a fresh array is
        /// built on each call, so no caller can alter them between calls.
        /// </summary>
        public bool YHJM_UserPreferencesMask(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7124), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7206), new byte[4] { (byte)176, (byte)50, (byte)3, (byte)128 }, new byte[4] { (byte)190, (byte)62, (byte)7, (byte)128 }, RegistryValueKind.Binary);
        }

        public bool GetYHJM_UserPreferencesMask()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7248);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7290));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.Binary)
                {
                    // For a Binary value GetValue returns a byte array, so the cast holds once the
                    // kind test has passed; the null and length tests keep the four index reads
                    // inside the array.
                    byte[] numArray = (byte[])subKey.GetValue(name);
                    // Compares byte by byte with the array YHJM_UserPreferencesMask writes when
                    // isNewValue is true; the undo bytes or any array whose length is not four
                    // give false.
                    if (numArray != null && numArray.Length == 4 && ((int)numArray[0] == 176 && (int)numArray[1] == 50) && ((int)numArray[2] == 3 && (int)numArray[3] == 128))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// String-kind write; the getter below opens its key under LocalMachine.
        /// </summary>
        public bool WJXT_ShortenWaitingTime(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7336), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7442), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7494), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7506), RegistryValueKind.String);
        }

        /// <summary>
        /// True only when the trimmed String value equals the comparison string.
        /// </summary>
        public bool GetWJXT_ShortenWaitingTime()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7520);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7572));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7640)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 1 to apply, 0 to undo.
        /// </summary>
        public bool WJXT_LargeSystemCache(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7652), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7826), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// The value's decimal text is compared for equality, so a stored 1 reads as "1".
        /// </summary>
        public bool GetWJXT_LargeSystemCache()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7862);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7898));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8034)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 1 to apply, 0 to undo, through the same gate and write as every other item.
        /// </summary>
        public bool WJXT_DisablePagingExecutive(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8040), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8214), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// LocalMachine root, DWord kind test and equality comparison, as in
        /// GetWJXT_LargeSystemCache.
        /// </summary>
        public bool GetWJXT_DisablePagingExecutive()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8262);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8310));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8446)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Two DWord writes, 3/1 and then 1/0. The first result is dropped, so only the second
        /// write's success is returned.
        /// </summary>
        public bool WJXT_OptimizationNTFS(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8452), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8580), 3, 1, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8628), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8756), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// The getter checks a single value, so the result says nothing about the second write's
        /// value.
        /// </summary>
        public bool GetWJXT_OptimizationNTFS()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8814);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8862));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8952)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// String-kind write of one of the two string arguments.
        /// </summary>
        public bool WJXT_AutoDebug(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8958), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9104), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9116), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9122), RegistryValueKind.String);
        }

        /// <summary>
        /// Equality test under LocalMachine after Trim.
        /// </summary>
        public bool GetWJXT_AutoDebug()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9128);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9140));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9248)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Both writes store 0 to apply and 1 to undo, the reverse of most DWord items here; only
        /// the second result is returned.
        /// </summary>
        public bool WJXT_NotDoReport(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9254), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9380), 0, 1, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9400), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9526), 0, 1, RegistryValueKind.DWord);
        }

        /// <summary>
        /// True when the value's decimal text equals the comparison string.
        /// </summary>
        public bool GetWJXT_NotDoReport()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9542);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9562));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9650)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Passes ints with kind String; Registry.SetValue stores the int's text, "1" or "0", which
        /// the String-kind getter below can read.
        /// </summary>
        public bool WLXT_AlwaysUnloadDLL(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9656), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9798), 1, 0, RegistryValueKind.String);
        }

        /// <summary>
        /// The kind test requires String, matching the kind the setter writes.
        /// </summary>
        public bool GetWLXT_AlwaysUnloadDLL()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9832);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9866));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9970)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 1 to apply, 0 to undo.
        /// </summary>
        public bool WLXT_LinkResolveIgnoreLinkInfo(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9976), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10134), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Opens under CurrentUser; true on an exact match of the decimal text.
        /// </summary>
        public bool GetWLXT_LinkResolveIgnoreLinkInfo()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10188);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10242));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10364)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Passes strings with kind DWord. Registry.SetValue converts each to a 32-bit integer, so
        /// text that does not parse throws, and SetRegistryValue turns that into false.
        /// </summary>
        public bool WJXT_OptimazatePrefetcherService(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10370), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10582), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10618), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10624), RegistryValueKind.DWord);
        }

        /// <summary>
        /// Compares the stored int's decimal text, not the string that was passed in.
        /// </summary>
        public bool GetWJXT_OptimazatePrefetcherService()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10630);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10666));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10840)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 1 to apply, 0 to undo.
        /// </summary>
        public bool WLXT_ForbidRemoteDesktop(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10846), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10984), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// LocalMachine root and equality comparison of the decimal text.
        /// </summary>
        public bool GetWLXT_ForbidRemoteDesktop()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11024);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11064));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11164)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 32 to apply, 10 to undo.
        /// </summary>
        public bool WLXT_MaxConnectionsPerServer(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11170), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11332), 32, 10, RegistryValueKind.DWord);
        }

        /// <summary>
        /// The only getter here that opens its key under RegType.Users, so its path is relative to
        /// that hive rather than to the current user's.
        /// </summary>
        public bool GetWLXT_MaxConnectionsPerServer()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11388);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.Users, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11444));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11584)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// 255552 and 32767 go to the first value, 128 and 64 to the second, all within DWord
        /// range. Only the second write's result is returned.
        /// </summary>
        public bool WLXT_DefaultTTL(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11592), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11726), 255552, 32767, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11774), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11908), 128, 64, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Checks one value only, so a failed first write cannot show up here.
        /// </summary>
        public bool GetWLXT_DefaultTTL()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11932);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11980));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12076)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Two DWord writes, each 1 to apply and 0 to undo; the first result is dropped.
        /// </summary>
        public bool WLXT_EnablePMTUDiscovery(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12092), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12226), 1, 0, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12266), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12400), 1, 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// True on an exact match of the decimal text under LocalMachine.
        /// </summary>
        public bool GetWLXT_EnablePMTUDiscovery()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12442);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12482));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12578)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 3 to apply, 1 to undo.
        /// </summary>
        public bool WLXT_Tcp1323Opts(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12584), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12718), 3, 1, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Same read pattern; a value stored with any kind other than DWord gives false.
        /// </summary>
        public bool GetWLXT_Tcp1323Opts()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12744);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12770));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12866)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// The second write passes 2 as both values, so it writes 2 whether applying or undoing.
        /// Only the first write toggles, yet the result returned is the second write's.
        /// </summary>
        public bool WLXT_TcpMaxDupAcks(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12872), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13006), 1, 0, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13026), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13160), 2, 2, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Compares one value's decimal text with the comparison string.
        /// </summary>
        public bool GetWLXT_TcpMaxDupAcks()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13190);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13210));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13306)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// DWord 3000 to apply, 750 to undo.
        /// </summary>
        public bool WLXT_NameSrvQueryTimeout(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13312), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13446), 3000, 750, RegistryValueKind.DWord);
        }

        /// <summary>
        /// LocalMachine root, DWord kind test and equality comparison.
        /// </summary>
        public bool GetWLXT_NameSrvQueryTimeout()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13488);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13530));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13626)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        /// <summary>
        /// Three DWord writes: 30/15, 30/15, then 32/16. The first two results are dropped, so the
        /// returned flag covers only the last write.
        /// </summary>
        public bool WLXT_MaxCollectionCount(bool isNewValue)
        {
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13638), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13772), 30, 15, RegistryValueKind.DWord);
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13790), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13924), 30, 15, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13948), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14082), 32, 16, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Checks a single value of the three written above.
        /// </summary>
        public bool GetWLXT_MaxCollectionCount()
        {
            bool bApplied = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14122);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14140));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strValue = subKey.GetValue(name).ToString();
                    if (strValue.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14236)))
                        bApplied = true;
                }
                subKey.Close();
            }
            return bApplied;
        }

        #region The items of the optimisation tab (OptimizUC calls Tag(bool) and getTag() by name)
        /// <summary>
        /// Relative paths shared by several Settings entries. OperateReg opens them under the
        /// entry's root, and SetSetting prefixes them with that root's full name.
        /// </summary>
        private const string DESKTOP = @"Control Panel\Desktop";
        private const string EXPLORER = @"Software\Microsoft\Windows\CurrentVersion\Explorer";
        private const string POLICIES = @"Software\Microsoft\Windows\CurrentVersion\Policies";

        /// <summary>One registry setting: where it lives, its kind, the optimised value and Windows' default.</summary>
        private class Setting
        {
            public OperateReg.RegType Root;
            public string Path, Name;
            public RegistryValueKind Kind;
            /// <summary>
            /// Applied and Default have to be a type the entry's Kind accepts: boxed ints for
            /// DWord, strings for String. GetSetting matches the read-back value against
            /// Applied.ToString().
            /// </summary>
            public object Applied, Default;

            public Setting(OperateReg.RegType root, string path, string name, RegistryValueKind kind, object applied, object defaultValue)
            {
                Root = root; Path = path; Name = name; Kind = kind; Applied = applied; Default = defaultValue;
            }
        }

        /// <summary>
        /// Keyed by the tag string each public wrapper passes, with the default case-sensitive
        /// comparer, so the key and the wrapper's literal must match exactly. A duplicate key here
        /// would throw during static initialisation, before any member of the class can be used.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, Setting> Settings = new System.Collections.Generic.Dictionary<string, Setting>
        {
            // ClearType rather than standard font smoothing.
            { "ClearTypeFont", new Setting(OperateReg.RegType.CurrentUser, DESKTOP, "FontSmoothingType", RegistryValueKind.DWord, 2, 1) },
            // The parental controls service: disabled (4) rather than started on demand (3).
            { "DisableFamilyParent", new Setting(OperateReg.RegType.LocalMachine, @"SYSTEM\CurrentControlSet\Services\WPCSvc", "Start", RegistryValueKind.DWord, 4, 3) },
            // Start-up programs run at once, not after Explorer's delay of about ten seconds.
            { "OptimStartProgram", new Setting(OperateReg.RegType.CurrentUser, EXPLORER + @"\Serialize", "StartupDelayInMSec", RegistryValueKind.DWord, 0, 10000) },
            // Menus open after 100 ms rather than 400 ms.
            { "OptimWin7StartWait", new Setting(OperateReg.RegType.CurrentUser, DESKTOP, "MenuShowDelay", RegistryValueKind.String, "100", "400") },
            // At shutdown, programs get 2 s rather than 20 s to end.
            { "OptimWin7ExitWait", new Setting(OperateReg.RegType.CurrentUser, DESKTOP, "WaitToKillAppTimeout", RegistryValueKind.String, "2000", "20000") },
            // The foreground program gets the longer, variable time slices (0x26) rather than the default (2).
            { "OptimWin7Resp", new Setting(OperateReg.RegType.LocalMachine, @"SYSTEM\CurrentControlSet\Control\PriorityControl", "Win32PrioritySeparation", RegistryValueKind.DWord, 0x26, 2) },
            // Taskbar thumbnails show after 100 ms rather than 400 ms.
            { "OptimShowTask", new Setting(OperateReg.RegType.CurrentUser, EXPLORER + @"\Advanced", "ExtendedUIHoverTime", RegistryValueKind.DWord, 100, 400) },
            // A disk that does not answer holds shutdown 10 s rather than 60 s.
            { "OptimWin7DiskOff", new Setting(OperateReg.RegType.LocalMachine, @"SYSTEM\CurrentControlSet\Services\Disk", "TimeOutValue", RegistryValueKind.DWord, 10, 60) },
            // A program may take the foreground at once rather than after 200000 ms of no input.
            { "OptimWin7DeskResp", new Setting(OperateReg.RegType.CurrentUser, DESKTOP, "ForegroundLockTimeout", RegistryValueKind.DWord, 0, 200000) },
            // The desktop shows without waiting 5 s for the system to finish loading.
            { "OptimBootWait", new Setting(OperateReg.RegType.LocalMachine, POLICIES + @"\System", "DelayedDesktopSwitchTimeout", RegistryValueKind.DWord, 0, 5) },
            // Start-up and logon do not wait for the network.
            { "OptimBootNetWaitTime", new Setting(OperateReg.RegType.LocalMachine, @"SOFTWARE\Policies\Microsoft\Windows NT\CurrentVersion\Winlogon", "SyncForegroundPolicy", RegistryValueKind.DWord, 0, 1) },
            // Logon does not wait for the first-logon animation.
            { "OptimLogonNoWaitNet", new Setting(OperateReg.RegType.LocalMachine, POLICIES + @"\System", "EnableFirstLogonAnimation", RegistryValueKind.DWord, 0, 1) },
            // A hung program is ended after 1 s rather than 5 s.
            { "OptimAppHangTime", new Setting(OperateReg.RegType.CurrentUser, DESKTOP, "HungAppTimeout", RegistryValueKind.String, "1000", "5000") },
            // At shutdown, services get 5 s rather than 12 s to stop.
            { "OptimWaitToKillServiseTime", new Setting(OperateReg.RegType.LocalMachine, @"SYSTEM\CurrentControlSet\Control", "WaitToKillServiceTimeout", RegistryValueKind.String, "5000", "12000") },
            // At shutdown, programs that do not end are ended without asking.
            { "OptimKillProcessAfterShutdown", new Setting(OperateReg.RegType.CurrentUser, DESKTOP, "AutoEndTasks", RegistryValueKind.String, "1", "0") },
            // The start menu does not track the most used programs.
            { "OptimStartMenuMFU", new Setting(OperateReg.RegType.CurrentUser, EXPLORER + @"\Advanced", "Start_TrackProgs", RegistryValueKind.DWord, 0, 1) },
            // The start menu does not track recently opened items.
            { "OptimStartMenuMRU", new Setting(OperateReg.RegType.CurrentUser, EXPLORER + @"\Advanced", "Start_TrackDocs", RegistryValueKind.DWord, 0, 1) },
            // The start menu's recent list is cleared on exit.
            { "OptimDisRecentPrograms", new Setting(OperateReg.RegType.CurrentUser, POLICIES + @"\Explorer", "ClearRecentDocsOnExit", RegistryValueKind.DWord, 1, 0) },
            // Explorer does not search the network for shared folders and printers.
            { "OptimDisDirectoryWeb", new Setting(OperateReg.RegType.CurrentUser, POLICIES + @"\Explorer", "NoNetCrawling", RegistryValueKind.DWord, 1, 0) },
            // The SMB client does not throttle its bandwidth.
            { "OptimNetSMBSlow", new Setting(OperateReg.RegType.LocalMachine, @"SYSTEM\CurrentControlSet\Services\LanmanWorkstation\Parameters", "DisableBandwidthThrottling", RegistryValueKind.DWord, 1, 0) },
            // This program's own choice to clean up when it exits.
            { "OptimCalnorenExitClean", new Setting(OperateReg.RegType.CurrentUser, @"Software\CALNOREN", "ExitClean", RegistryValueKind.DWord, 1, 0) },
        };

        /// <summary>Writes the item's optimised value, or its default to undo it.</summary>
        private bool SetSetting(string strTag, bool isNewValue)
        {
            // A tag that is not in Settings throws KeyNotFoundException rather than returning
            // false.
            Setting setting = Settings[strTag];
            // Any root other than CurrentUser becomes HKEY_LOCAL_MACHINE. That fits every entry
            // above, since each uses CurrentUser or LocalMachine; an entry added with another root
            // would still be written under HKEY_LOCAL_MACHINE. The trailing backslash joins the
            // root to Path, giving for example HKEY_CURRENT_USER\Control Panel\Desktop.
            string strRoot = setting.Root == OperateReg.RegType.CurrentUser ? "HKEY_CURRENT_USER\\" : "HKEY_LOCAL_MACHINE\\";
            return this.SetRegistryValue(isNewValue, strRoot + setting.Path, setting.Name, setting.Applied, setting.Default, setting.Kind);
        }

        /// <summary>True when the item's value exists with its kind and holds the optimised value.</summary>
        private static bool GetSetting(string strTag)
        {
            Setting setting = Settings[strTag];
            // Opens the relative Path under the entry's own root through OperateReg, whereas
            // SetSetting builds a full path string for Registry.SetValue.
            RegistryKey subKey = OperateReg.OpenSubKey(setting.Root, setting.Path);
            if (subKey == null)
                return false;
            bool flag = false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            // The && chain stops at the first failing test. GetValueKind runs only after
            // IfExistName has confirmed the name, and a kind mismatch, such as a String where a
            // DWord is expected, gives false without reading the value.
            if (valueNames.Length > 0 && IfExistName(valueNames, setting.Name) && subKey.GetValueKind(setting.Name) == setting.Kind)
                flag = subKey.GetValue(setting.Name).ToString().Trim().Equals(setting.Applied.ToString());
            // The key is closed whether or not the value matched.
            subKey.Close();
            return flag;
        }

        /// <summary>
        /// The folder and file mask of each cleaning item. Folders this system does not have (an
        /// empty path, or one that does not exist) are skipped.
        /// </summary>
        private static string[] CleanTarget(string strTag)
        {
            // Element 0 is the folder and element 1 the search mask. The default case serves
            // CleanStartMenuRecent and also any unrecognised tag, which falls back to the Recent
            // folder.
            switch (strTag)
            {
                case "CleanTemp":
                    return new[] { System.IO.Path.GetTempPath(), "*" };
                case "CleanPrefetch":
                    // GetFolderPath returns an empty string for a folder the system lacks, which
                    // gives "\Prefetch"; IsClean's leading-backslash test treats that as nothing
                    // to clean.
                    return new[] { Environment.GetFolderPath(Environment.SpecialFolder.Windows) + @"\Prefetch", "*" };
                case "CleanRecycle":
                    // With SystemDrive set to "C:" this yields "C:\$Recycle.Bin". If the variable
                    // is unset, GetEnvironmentVariable returns null and the result is
                    // "\$Recycle.Bin", which IsClean skips.
                    return new[] { Environment.GetEnvironmentVariable("SystemDrive") + @"\$Recycle.Bin", "*" };
                case "CleanExporerPicture":
                    // Only files matching this mask are targeted, so Clean deletes them one by one
                    // instead of emptying the whole folder.
                    return new[] { CMM.GetUserLocalApplicationDataPath + @"\Microsoft\Windows\Explorer", "thumbcache_*.db" };
                default:
                    return new[] { Environment.GetFolderPath(Environment.SpecialFolder.Recent), "*" };
            }
        }

        /// <summary>True when nothing is left to clean in the item's folder.</summary>
        private static bool IsClean(string strTag)
        {
            // The tests run left to right and stop at the first true one. A path starting with a
            // backslash or a folder that does not exist counts as clean, so GetFileSystemEntries,
            // which throws for a missing folder, runs only on an existing one. With the mask "*",
            // subfolders count as entries too.
            string[] target = CleanTarget(strTag);
            return target[0].StartsWith(@"\") || !System.IO.Directory.Exists(target[0])
                || System.IO.Directory.GetFileSystemEntries(target[0], target[1]).Length == 0;
        }

        /// <summary>Deletes what the item's folder holds; a clean cannot be undone.</summary>
        private static bool Clean(string strTag, bool isNewValue)
        {
            // A clean cannot be reversed, so undo returns false and touches nothing.
            if (!isNewValue)
                return false;
            // An empty or missing folder returns true at once, which also keeps GetFiles below
            // from running on a folder that does not exist.
            if (IsClean(strTag))
                return true;
            string[] target = CleanTarget(strTag);
            // The "*" mask hands the whole folder to CMM.DeleteFiles. Any other mask deletes only
            // the matching files at the top level of the folder, because GetFiles is called
            // without a search option.
            if (target[1] == "*")
                CMM.DeleteFiles(target[0]);
            else
                foreach (string strFile in System.IO.Directory.GetFiles(target[0], target[1]))
                    CMM.DeleteFile(strFile);
            // Success is judged by checking again: any entry still present after the deletion
            // makes this false.
            return IsClean(strTag);
        }

        /// <summary>The shortcuts on the desktop and in the start menu whose target is gone.</summary>
        private static System.Collections.Generic.List<string> UselessShortcuts()
        {
            // Both lists are built fresh on each call, so every call scans the folders again.
            System.Collections.Generic.List<string> listFile = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> listUseless = new System.Collections.Generic.List<string>();
            // A folder for which GetFolderPath returns an empty string, or one that does not
            // exist, is skipped; CMM.GetDirectoryFiles appends the .lnk paths it finds to
            // listFile.
            foreach (string strFolder in new[] { Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) })
                if (strFolder != "" && System.IO.Directory.Exists(strFolder))
                    CMM.GetDirectoryFiles(strFolder, listFile, "*.lnk", true);
            foreach (string strLink in listFile)
            {
                string strTarget = LnkFileLib.GetLnkFileInfoTargetPath(strLink);
                // A shortcut counts as useless only when its target text is non-empty and names
                // neither an existing file nor an existing folder. A shortcut for which LnkFileLib
                // returns an empty target is kept.
                if (!string.IsNullOrEmpty(strTarget) && !System.IO.File.Exists(strTarget) && !System.IO.Directory.Exists(strTarget))
                    listUseless.Add(strLink);
            }
            return listUseless;
        }

        /// <summary>
        /// Each wrapper passes a tag literal that CleanTarget must recognise; CleanStartMenuRecent
        /// reaches the switch's default case. The get form returns true when there is nothing left
        /// to clean.
        /// </summary>
        public bool CleanTemp(bool isNewValue) { return Clean("CleanTemp", isNewValue); }
        public bool getCleanTemp() { return IsClean("CleanTemp"); }
        public bool CleanPrefetch(bool isNewValue) { return Clean("CleanPrefetch", isNewValue); }
        public bool getCleanPrefetch() { return IsClean("CleanPrefetch"); }
        public bool CleanRecycle(bool isNewValue) { return Clean("CleanRecycle", isNewValue); }
        public bool getCleanRecycle() { return IsClean("CleanRecycle"); }
        public bool CleanExporerPicture(bool isNewValue) { return Clean("CleanExporerPicture", isNewValue); }
        public bool getCleanExporerPicture() { return IsClean("CleanExporerPicture"); }
        public bool CleanStartMenuRecent(bool isNewValue) { return Clean("CleanStartMenuRecent", isNewValue); }
        public bool getCleanStartMenuRecent() { return IsClean("CleanStartMenuRecent"); }

        /// <summary>
        /// Apply only: isNewValue false returns false. After deleting every listed shortcut it
        /// scans again and returns true only when that second scan finds none, so a shortcut that
        /// is still there gives false.
        /// </summary>
        public bool CleanUselessShortcut(bool isNewValue)
        {
            if (!isNewValue)
                return false;
            foreach (string strLink in UselessShortcuts())
                CMM.DeleteFile(strLink);
            return UselessShortcuts().Count == 0;
        }

        /// <summary>
        /// Scans both folders on every call; true when no shortcut points at a missing target.
        /// </summary>
        public bool getCleanUselessShortcut() { return UselessShortcuts().Count == 0; }

        /// <summary>
        /// Each pair passes its own method name as the Settings key. Renaming a method without
        /// renaming the key, or the reverse, makes both calls throw KeyNotFoundException.
        /// </summary>
        public bool ClearTypeFont(bool isNewValue) { return SetSetting("ClearTypeFont", isNewValue); }
        public bool getClearTypeFont() { return GetSetting("ClearTypeFont"); }
        public bool DisableFamilyParent(bool isNewValue) { return SetSetting("DisableFamilyParent", isNewValue); }
        public bool getDisableFamilyParent() { return GetSetting("DisableFamilyParent"); }
        public bool OptimStartProgram(bool isNewValue) { return SetSetting("OptimStartProgram", isNewValue); }
        public bool getOptimStartProgram() { return GetSetting("OptimStartProgram"); }
        public bool OptimWin7StartWait(bool isNewValue) { return SetSetting("OptimWin7StartWait", isNewValue); }
        public bool getOptimWin7StartWait() { return GetSetting("OptimWin7StartWait"); }
        public bool OptimWin7ExitWait(bool isNewValue) { return SetSetting("OptimWin7ExitWait", isNewValue); }
        public bool getOptimWin7ExitWait() { return GetSetting("OptimWin7ExitWait"); }
        public bool OptimWin7Resp(bool isNewValue) { return SetSetting("OptimWin7Resp", isNewValue); }
        public bool getOptimWin7Resp() { return GetSetting("OptimWin7Resp"); }
        public bool OptimShowTask(bool isNewValue) { return SetSetting("OptimShowTask", isNewValue); }
        public bool getOptimShowTask() { return GetSetting("OptimShowTask"); }
        public bool OptimWin7DiskOff(bool isNewValue) { return SetSetting("OptimWin7DiskOff", isNewValue); }
        public bool getOptimWin7DiskOff() { return GetSetting("OptimWin7DiskOff"); }
        public bool OptimWin7DeskResp(bool isNewValue) { return SetSetting("OptimWin7DeskResp", isNewValue); }
        public bool getOptimWin7DeskResp() { return GetSetting("OptimWin7DeskResp"); }
        public bool OptimBootWait(bool isNewValue) { return SetSetting("OptimBootWait", isNewValue); }
        public bool getOptimBootWait() { return GetSetting("OptimBootWait"); }
        public bool OptimBootNetWaitTime(bool isNewValue) { return SetSetting("OptimBootNetWaitTime", isNewValue); }
        public bool getOptimBootNetWaitTime() { return GetSetting("OptimBootNetWaitTime"); }
        public bool OptimLogonNoWaitNet(bool isNewValue) { return SetSetting("OptimLogonNoWaitNet", isNewValue); }
        public bool getOptimLogonNoWaitNet() { return GetSetting("OptimLogonNoWaitNet"); }
        public bool OptimAppHangTime(bool isNewValue) { return SetSetting("OptimAppHangTime", isNewValue); }
        public bool getOptimAppHangTime() { return GetSetting("OptimAppHangTime"); }
        public bool OptimWaitToKillServiseTime(bool isNewValue) { return SetSetting("OptimWaitToKillServiseTime", isNewValue); }
        public bool getOptimWaitToKillServiseTime() { return GetSetting("OptimWaitToKillServiseTime"); }
        public bool OptimKillProcessAfterShutdown(bool isNewValue) { return SetSetting("OptimKillProcessAfterShutdown", isNewValue); }
        public bool getOptimKillProcessAfterShutdown() { return GetSetting("OptimKillProcessAfterShutdown"); }
        public bool OptimStartMenuMFU(bool isNewValue) { return SetSetting("OptimStartMenuMFU", isNewValue); }
        public bool getOptimStartMenuMFU() { return GetSetting("OptimStartMenuMFU"); }
        public bool OptimStartMenuMRU(bool isNewValue) { return SetSetting("OptimStartMenuMRU", isNewValue); }
        public bool getOptimStartMenuMRU() { return GetSetting("OptimStartMenuMRU"); }
        public bool OptimDisRecentPrograms(bool isNewValue) { return SetSetting("OptimDisRecentPrograms", isNewValue); }
        public bool getOptimDisRecentPrograms() { return GetSetting("OptimDisRecentPrograms"); }
        public bool OptimDisDirectoryWeb(bool isNewValue) { return SetSetting("OptimDisDirectoryWeb", isNewValue); }
        public bool getOptimDisDirectoryWeb() { return GetSetting("OptimDisDirectoryWeb"); }
        public bool OptimNetSMBSlow(bool isNewValue) { return SetSetting("OptimNetSMBSlow", isNewValue); }
        public bool getOptimNetSMBSlow() { return GetSetting("OptimNetSMBSlow"); }
        /// <summary>
        /// The only entry under this program's own key; SetRegistryValue still writes only when
        /// RegistryEdit.GetKey finds that key.
        /// </summary>
        public bool OptimCalnorenExitClean(bool isNewValue) { return SetSetting("OptimCalnorenExitClean", isNewValue); }
        public bool getOptimCalnorenExitClean() { return GetSetting("OptimCalnorenExitClean"); }
        #endregion
    }
}
