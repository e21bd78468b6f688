using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CALNOREN
{
    /// <summary>
    /// Turns individual registry tweaks on or off and reports whether each one is in effect. Every
    /// setter takes isNewValue: true writes the tweaked value, false writes the restore value.
    /// Every getter returns false when the key, the value or the expected value kind is missing.
    /// </summary>
    public class SysOptimizate
    {
        /// <summary>
        /// Total physical memory as reported by GlobalMemoryStatus, captured once in the
        /// constructor and read by XTWD_IoPageLockLimit to pick the lock limit.
        /// </summary>
        private ulong m_MemorySize;

        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_INFO
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public uint dwTotalPhys;
            public uint dwAvailPhys;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        }

        /// <summary>
        /// Same sequence as MEMORY_INFO but with 64-bit size fields, so a 64-bit process reads the
        /// totals without truncation. Field order must match the native layout, because Sequential
        /// layout maps the fields by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_INFO_X64
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
            public ulong dwTotalPageFile;
            public ulong dwAvailPageFile;
            public ulong dwTotalVirtual;
            public ulong dwAvailVirtual;
        }

        [DllImport("kernel32")]
        public static extern void GlobalMemoryStatus(ref SysOptimizate.MEMORY_INFO meminfo);

        /// <summary>
        /// Overload bound to the same export. The caller picks the struct whose field widths match
        /// the running OS.
        /// </summary>
        [DllImport("kernel32")]
        public static extern void GlobalMemoryStatus(ref SysOptimizate.MEMORY_INFO_X64 meminfo);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysOptimizate()
        {
            // The struct must match the OS word size. Reading the 32-bit layout where the native
            // fields are 8 bytes wide would misread every field after dwMemoryLoad.
            if (CMM.Is64BitOS)
            {
                SysOptimizate.MEMORY_INFO_X64 meminfo = new SysOptimizate.MEMORY_INFO_X64();
                SysOptimizate.GlobalMemoryStatus(ref meminfo);
                this.m_MemorySize = meminfo.dwTotalPhys;
            }
            else
            {
                SysOptimizate.MEMORY_INFO meminfo = new SysOptimizate.MEMORY_INFO();
                SysOptimizate.GlobalMemoryStatus(ref meminfo);
                // Widened to ulong so both branches store the same field type.
                this.m_MemorySize = (ulong)meminfo.dwTotalPhys;
            }
        }

        /// <summary>
        /// Writes setValue when isSetNew is true, otherwise defaultValue. The write happens only if
        /// the key opens through RegistryEdit.GetKey; an unopenable key returns false without
        /// writing. KeyPath goes straight to Registry.SetValue, which requires the path to begin
        /// with a root hive name such as HKEY_LOCAL_MACHINE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetRegistryValue(bool isSetNew, string KeyPath, string ValueName, object setValue, object defaultValue, RegistryValueKind valueType)
        {
            bool flag = false;
            object value1;
            if (isSetNew)
                value1 = setValue;
            else
                value1 = defaultValue;
            RegistryKey key = new RegistryEdit().GetKey(KeyPath);
            if (key != null)
            {
                key.GetValue(ValueName, string.Empty);
                try
                {
                    // Registry.SetValue creates the value if it is absent and converts value1 to
                    // valueType. A missing permission or a value that does not fit the kind
                    // throws, and the catch below turns that into false.
                    Registry.SetValue(KeyPath, ValueName, value1, valueType);
                    flag = true;
                }
                catch (Exception)
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Registry value names are case-insensitive, so the match ignores case. An empty array
        /// always returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IfExistName(string[] arrValueNames, string strKeyName)
        {
            foreach (string strA in arrValueNames)
            {
                if (strA.Equals(strKeyName, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool XTWD_ShortenSoftwareErroTime(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4254), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4360), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4392), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4402), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetXTWD_ShortenSoftwareErroTime()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4408);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4440));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            // Checking the name first avoids GetValueKind throwing on a missing value. The Length
            // test short-circuits the search when the key has no values.
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                // A value stored with an unexpected kind counts as not applied.
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    // Unlike most getters, this one reports active whenever the stored text
                    // differs from the compared string, not only when it equals one particular
                    // value.
                    if (!strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4508)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool XTWD_AutoEndTasks(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4514), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4596), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4624), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4630), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetXTWD_AutoEndTasks()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4636);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4664));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    // Inverted test, as in GetXTWD_ShortenSoftwareErroTime: any text other than
                    // the compared string counts as active.
                    if (!strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4710)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool XTWD_IoPageLockLimit(bool isNewValue)
        {
            int num;
            // Tests run top to bottom and the first match wins. A size matching no branch leaves
            // num at 0, which is also the restore value, so setting then writes the same value as
            // restoring.
            if (this.m_MemorySize >= 1024UL)
                num = 131072;
            else if (384UL <= this.m_MemorySize && this.m_MemorySize > 1024UL)
                num = 65536;
            else if (this.m_MemorySize == 256UL)
                num = 32768;
            else if (this.m_MemorySize == 192UL)
                num = 16384;
            else if (this.m_MemorySize == 128UL)
                num = 8192;
            else if (this.m_MemorySize == 96UL)
                num = 4096;
            else if (this.m_MemorySize == 64UL)
                num = 2048;
            else
                num = 0;
            // The value is written as a DWord, so num must stay within 32-bit range. Every branch
            // yields at most 131072.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4716), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4890), (object)num, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetXTWD_IoPageLockLimit()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4924);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(4958));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                // DWord values come back from GetValue as int, so ToString gives the decimal text
                // that is compared below.
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    // Inverted test: any stored number other than the compared text counts as
                    // active.
                    if (!strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5094)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool XTWD_Win32PriorityControl(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5100), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5230), (object)38, (object)38, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool XTWD_MaxCollectionCount(bool isNewValue)
        {
            // Writes two values under separate paths. The return value of the first write is
            // dropped, so the result reflects only the second write.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5274), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5356), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5400), (object)"", RegistryValueKind.String);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5412), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5494), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5528), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5534), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetXTWD_MaxCollectionCount()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5540);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5584));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    // Only one of the two values written by XTWD_MaxCollectionCount is checked
                    // here.
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5630)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool YHJM_MenuShowDelay(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5642), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5724), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5754), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5760), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetYHJM_MenuShowDelay()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5770);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5800));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5846)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool YHJM_MinAnimate(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5852), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5962), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5986), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5992), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetYHJM_MinAnimate()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(5998);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6022));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6096)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool YHJM_AutoRestartShell(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6102), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6250), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetYHJM_AutoRestartShell()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6286);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6322));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6432)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool YHJM_MenuShowDelay_New(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6438), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6602), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6632), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6638), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetYHJM_MenuShowDelay_New()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6648);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6678));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6804)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool YHJM_DesktopProcess(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6810), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6950), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetYHJM_DesktopProcess()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(6982);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7014));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7118)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool YHJM_UserPreferencesMask(bool isNewValue)
        {
            // The tweak and the restore value are both 4-byte Binary masks.
            // GetYHJM_UserPreferencesMask recognises only the exact tweak bytes, so changing one
            // array means changing the comparison there too.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7124), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7206), (object)new byte[4] { (byte)176, (byte)50, (byte)3, (byte)128 }, (object)new byte[4] { (byte)190, (byte)62, (byte)7, (byte)128 }, RegistryValueKind.Binary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetYHJM_UserPreferencesMask()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7248);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7290));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.Binary)
                {
                    // Binary values come back as byte[]. The cast assumes the kind check above
                    // passed.
                    byte[] numArray = (byte[])subKey.GetValue(name);
                    // All four bytes must equal the array written by YHJM_UserPreferencesMask. Any
                    // other length or content, including the restore bytes, counts as not applied.
                    if (numArray != null && numArray.Length == 4 && ((int)numArray[0] == 176 && (int)numArray[1] == 50) && ((int)numArray[2] == 3 && (int)numArray[3] == 128))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_ShortenWaitingTime(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7336), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7442), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7494), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7506), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_ShortenWaitingTime()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7520);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7572));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7640)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_LargeSystemCache(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7652), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7826), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_LargeSystemCache()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7862);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(7898));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8034)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_DisablePagingExecutive(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8040), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8214), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_DisablePagingExecutive()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8262);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8310));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8446)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_OptimizationNTFS(bool isNewValue)
        {
            // Two values are written, but only the second write's success is returned. A failed
            // first write is not reported to the caller.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8452), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8580), (object)3, (object)1, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8628), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8756), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_OptimizationNTFS()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8814);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8862));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8952)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_AutoDebug(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(8958), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9104), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9116), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9122), RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_AutoDebug()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9128);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9140));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9248)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_NotDoReport(bool isNewValue)
        {
            // Both values take 0 when set and 1 when restored. Only the second write's result is
            // returned.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9254), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9380), (object)0, (object)1, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9400), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9526), (object)0, (object)1, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_NotDoReport()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9542);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9562));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9650)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_AlwaysUnloadDLL(bool isNewValue)
        {
            // The value is passed as a boxed int but stored as a String kind, which matches the
            // String kind that GetWLXT_AlwaysUnloadDLL expects.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9656), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9798), (object)1, (object)0, RegistryValueKind.String);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_AlwaysUnloadDLL()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9832);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9866));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.String)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9970)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_LinkResolveIgnoreLinkInfo(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(9976), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10134), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_LinkResolveIgnoreLinkInfo()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10188);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10242));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10364)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WJXT_OptimazatePrefetcherService(bool isNewValue)
        {
            // String arguments are written with the DWord kind, so Registry.SetValue must convert
            // them to a number. If the conversion fails, the catch in SetRegistryValue returns
            // false.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10370), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10582), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10618), (object)ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10624), RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWJXT_OptimazatePrefetcherService()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10630);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10666));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10840)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_ForbidRemoteDesktop(bool isNewValue)
        {
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10846), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(10984), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_ForbidRemoteDesktop()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11024);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11064));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11164)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_MaxConnectionsPerServer(bool isNewValue)
        {
            // Set writes 32 and restore writes 10, both as DWord.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11170), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11332), (object)32, (object)10, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_MaxConnectionsPerServer()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11388);
            // This getter reads under the Users hive, while the other getters read LocalMachine or
            // CurrentUser.
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.Users, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11444));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11584)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_DefaultTTL(bool isNewValue)
        {
            // The first value gets 255552 when set and 32767 when restored. The second value gets
            // 128 when set and 64 when restored. Only the second write's result is returned.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11592), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11726), (object)255552, (object)32767, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11774), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11908), (object)128, (object)64, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_DefaultTTL()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11932);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(11980));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12076)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_EnablePMTUDiscovery(bool isNewValue)
        {
            // Both values take 1 when set and 0 when restored. Only the second write's result is
            // returned.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12092), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12226), (object)1, (object)0, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12266), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12400), (object)1, (object)0, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_EnablePMTUDiscovery()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12442);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12482));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12578)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_Tcp1323Opts(bool isNewValue)
        {
            // Set writes 3 and restore writes 1.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12584), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12718), (object)3, (object)1, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_Tcp1323Opts()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12744);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12770));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12866)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_TcpMaxDupAcks(bool isNewValue)
        {
            // The second write uses 2 for both set and restore, so only the first value actually
            // toggles. The method still returns only the second write's result.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(12872), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13006), (object)1, (object)0, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13026), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13160), (object)2, (object)2, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_TcpMaxDupAcks()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13190);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13210));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13306)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_NameSrvQueryTimeout(bool isNewValue)
        {
            // Set writes 3000 and restore writes 750, both as DWord.
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13312), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13446), (object)3000, (object)750, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_NameSrvQueryTimeout()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13488);
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13530));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13626)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WLXT_MaxCollectionCount(bool isNewValue)
        {
            // Three writes. The first two take 30 when set and 15 when restored. The third takes
            // 32 when set and 16 when restored. Only the third write's result is returned.
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13638), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13772), (object)30, (object)15, RegistryValueKind.DWord);
            this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13790), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13924), (object)30, (object)15, RegistryValueKind.DWord);
            return this.SetRegistryValue(isNewValue, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(13948), ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14082), (object)32, (object)16, RegistryValueKind.DWord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetWLXT_MaxCollectionCount()
        {
            bool flag = false;
            string name = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14122);
            // This getter checks a single value, regardless of how many values the matching setter
            // writes.
            RegistryKey subKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14140));
            if (subKey == null)
                return false;
            string[] valueNames = OperateReg.GetValueNames(subKey);
            if (valueNames.Length > 0 && IfExistName(valueNames, name))
            {
                if (subKey.GetValueKind(name) == RegistryValueKind.DWord)
                {
                    string strA = subKey.GetValue(name).ToString();
                    if (strA.Trim().Equals(ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(14236)))
                        flag = true;
                }
                subKey.Close();
            }
            return flag;
        }
    }
}
