using System;
using System.Runtime.InteropServices;

namespace CALNOREN
{
    /// <summary>
    /// privilege operation class
    /// </summary>
    class Privilege
    {
        /// <summary>
        /// struce with <see cref="LayoutKind.Sequential"/>
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            /// <summary>
            /// The layout mirrors TOKEN_PRIVILEGES with a single LUID_AND_ATTRIBUTES entry. Pack =
            /// 1 puts Luid at offset 4 with no padding, and Count must stay 1.
            /// </summary>
            public int Count;
            public long Luid;
            public int Attr;
        }

        /// <summary>
        /// a sign value to enable the privilege
        /// </summary>
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;

        /// <summary>
        /// a sign which will be used by the <see cref="OpenProcessToken"/>
        /// </summary>
        internal const int TOKEN_QUERY = 0x00000008;

        /// <summary>
        /// a sign which will be used by the <see cref="OpenProcessToken"/>
        /// </summary>
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        /// <summary>
        /// value of shutdown name
        /// </summary>
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        /// <summary>
        /// a flag to sign log off
        /// </summary>
        internal const int EWX_LOGOFF = 0x00000000;
        /// <summary>
        /// a flag to sign shut down
        /// </summary>
        internal const int EWX_SHUTDOWN = 0x00000001;
        /// <summary>
        /// a flag to sign reboot
        /// </summary>
        internal const int EWX_REBOOT = 0x00000002;
        /// <summary>
        /// a flag to sign force to shut down
        /// </summary>
        internal const int EWX_FORCE = 0x00000004;
        /// <summary>
        /// a flag to sign power off
        /// </summary>
        internal const int EWX_POWEROFF = 0x00000008;
        /// <summary>
        /// a flag to sign <code>EWX_FORCEIFHUNG</code>
        /// </summary>
        internal const int EWX_FORCEIFHUNG = 0x00000010;

        /// <summary>
        /// The list of the privilege strings
        /// </summary>
        private static System.Collections.Generic.List<string> lstPrivilegeList;

        /// <summary>
        /// Returns a pseudo-handle for the current process that needs no closing.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);

        /// <summary>
        /// Enables one named privilege on the current process token. Only the AdjustTokenPrivileges
        /// result is returned, because earlier results are overwritten. AdjustTokenPrivileges also
        /// returns true when the token lacks the privilege, reporting ERROR_NOT_ALL_ASSIGNED only
        /// through GetLastError.
        /// </summary>
        internal static bool Open(string strName)
        {
            bool retVal;
            TokPriv1Luid tp;


            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            retVal = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            // Count of 1 matches the single LUID entry in the struct.
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = SE_PRIVILEGE_ENABLED;
            retVal = LookupPrivilegeValue(null, strName, ref tp.Luid);
            // A length of 0 with null pointers means the previous privilege state is not returned.
            retVal = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);

            return retVal;
        }

        /// <summary>
        /// open the privilege
        /// </summary>
        internal static void Open()
        {
            // The list is built once on the first call and reused afterwards.
            if (lstPrivilegeList == null)
            {
                lstPrivilegeList = new System.Collections.Generic.List<string>();

                lstPrivilegeList.Add("SeBackupPrivilege");
                lstPrivilegeList.Add("SeRestorePrivilege");
                lstPrivilegeList.Add("seShutdownPrivilege");
                lstPrivilegeList.Add("SeDebugPrivilege");
                lstPrivilegeList.Add("SeSystemEnvironmentPrivilege");
                lstPrivilegeList.Add("SeSystemProfilePrivilege");
                lstPrivilegeList.Add("SeTakeOwnershipPrivilege");
                lstPrivilegeList.Add("SeAuditPrivilege");
                lstPrivilegeList.Add("SeIncreaseQuotaPrivilege");
                lstPrivilegeList.Add("SeLoadDriverPrivilege");
                lstPrivilegeList.Add("SeMachineAccountPrivilege");
                lstPrivilegeList.Add("SeUndockPrivilege");
                lstPrivilegeList.Add("SeCreatePagefilePrivilege");
                lstPrivilegeList.Add("SeCreatePermanentPrivilege");
                lstPrivilegeList.Add("SeGenerateSecurityAuditPrivilege");
                lstPrivilegeList.Add("SeImpersonatePrivilege");
                lstPrivilegeList.Add("SeManageVolumePrivilege");
                lstPrivilegeList.Add("SeProfileSingleProcessPrivilege");
                lstPrivilegeList.Add("SeAssignPrimaryTokenPrivilege");
                lstPrivilegeList.Add("SeChangeNotifyPrivilege");
                lstPrivilegeList.Add("SeCreateSymbolicLinkPrivilege");
                lstPrivilegeList.Add("SeCreateTokenPrivilege");
                lstPrivilegeList.Add("SeEnableDelegationPrivilege");
                lstPrivilegeList.Add("SeIncreaseBasePriorityPrivilege");
                lstPrivilegeList.Add("SeLockMemoryPrivilege");
                lstPrivilegeList.Add("SeRemoteShutdownPrivilege");
                lstPrivilegeList.Add("SeSecurityPrivilege");
                lstPrivilegeList.Add("SeSyncAgentPrivilege");
                lstPrivilegeList.Add("SeSystemtimePrivilege");
                lstPrivilegeList.Add("SeTcbPrivilege");
                lstPrivilegeList.Add("SeCreateGlobalPrivilege");
            }

            // Each privilege is attempted independently and failures are ignored. Privileges the
            // account does not hold stay disabled.
            foreach (string priv in lstPrivilegeList)
            {
                Open(priv);
            }
        }

    }
}
