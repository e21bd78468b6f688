/*
 * Static helpers for a Windows desktop app: date formatting, folder paths, hardware and admin
 * checks, update-file lookups, file utilities, licence state and a user options INI file. Most
 * paths hang off GetProductApplicationDataPath, which stays null until CheckUserFolder assigns it,
 * so CheckUserFolder must run before the path getters, the update lookups and
 * InitIniFileUserOption. ReadOptionUser and WriteOptionUser do nothing useful until
 * InitIniFileUserOption has created the shared INIClass. Several values are read once and cached
 * in static fields, while the backup and update folder getters rebuild their path and create the
 * folder on every read. The Win32 imports back the admin check, memory trimming, command launching
 * and the CPU id read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;

namespace CALNOREN
{
    /// <summary>
    /// All members are static and share process-wide fields with no locking, so every caller sees
    /// the same cached paths, flags and licence state.
    /// </summary>
    class CMM
    {
        /// <summary>
        /// Signature of the ActivateChange event; it receives the value just assigned to
        /// RegisterUser.
        /// </summary>
        public delegate void ActivateChangeDelegate(bool bRegister);

        #region Internal
        /// <summary>
        /// Not cached: each read calls the native GetCPUIDStr in cpuinfo.dll again.
        /// </summary>
        internal static string GetCPUID
        {
           [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder sb;
                // The native call fills the StringBuilder through the out parameter; its int
                // return value is ignored.
                GetCPUIDStr(out sb);

                return sb.ToString();
            }
        }
      
        /// <summary>
        /// Builds a new NetworkAdapter on every read, so nothing is cached and each call queries it
        /// again.
        /// </summary>
        internal static string GetNetworkAdapterNo
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return new NetworkAdapter().GetMacAddress();
            }
        }
        /// <summary>
        /// Converts any value Convert.ToDateTime accepts to CO.DATE_FORMAT; when conversion throws,
        /// the value's own ToString() is returned. A null input converts to DateTime.MinValue and
        /// is formatted.
        /// </summary>
        public static string FormatDate(object objDate)
        {
            string strResult;
            try
            {
                strResult = Convert.ToDateTime(objDate).ToString(CO.DATE_FORMAT);
            }
            catch
            {
                // Fallback for values Convert.ToDateTime rejects, such as a string that is not a
                // date.
                return objDate.ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Same conversion and fallback as FormatDate, using CO.DATETIME_FORMAT.
        /// </summary>
        public static string FormatDateTime(object objDate)
        {
            string strResult;
            try
            {
                strResult = Convert.ToDateTime(objDate).ToString(CO.DATETIME_FORMAT);
            }
            catch
            {
                return objDate.ToString();
            }
            return strResult;
        }
        /// <summary>
        /// Same conversion and fallback as FormatDate, using CO.DATETIME_FORMAT2.
        /// </summary>
        public static string FormatTime(object objDate)
        {
            string strResult;
            try
            {
                strResult = Convert.ToDateTime(objDate).ToString(CO.DATETIME_FORMAT2);
            }
            catch
            {
                return objDate.ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Forces a full collection and then trims the process working set. Every exception is
        /// swallowed, so callers get no signal of failure.
        /// </summary>
        public static void FlushMemory()
        {
            try
            {
                GC.Collect();
                // Finalizers run only after Collect, so waiting here lets memory they release be
                // freed before the working set is trimmed.
                GC.WaitForPendingFinalizers(); 
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Passing -1 for both sizes asks Windows to remove as many pages as it can
                    // from the working set; the pages come back through page faults when used.
                    SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cache for GetSysStartMenu; it stays null while the registry key is missing, so the
        /// lookup is retried on the next read.
        /// </summary>
        private static string m_SysStartMenu = null;
        public static string GetSysStartMenu
        {
           get
            {            
                if (m_SysStartMenu==null)
                {
                    // Reads the key's default (unnamed) value under HKLM; CO.INFOValueCommand is
                    // returned when that value is absent.
                    RegistryKey regKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, CO.StartMenuRun);
                    if (regKey != null)
                    {
                        m_SysStartMenu = regKey.GetValue("", CO.INFOValueCommand).ToString();
                    }
                }
                return m_SysStartMenu;
            }
        }             
        /// <summary>
        /// Runs the program with a hidden window and blocks the calling thread until it exits.
        /// Exceptions from Start, such as a missing file, reach the caller.
        /// </summary>
        public static bool RunCommandWithHidden(string strExeFileName, string Arguments)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = strExeFileName;
            proc.StartInfo.Arguments = Arguments; 
            proc.StartInfo.CreateNoWindow = false;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.Start();
            // Waiting is required because ExitCode can only be read after the process has ended.
            proc.WaitForExit();
            // True when the program ended without an error code.
            return proc.ExitCode == 0;
        }
    
        /// <summary>
        /// Opens the URL in iexplore.exe when it exists under Program Files, otherwise hands the
        /// URL to the shell's default handler. Every launch error is swallowed.
        /// </summary>
        public static void RunWithIE(string strURL)
        {
            try
            {
                string fileName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Internet Explorer\iexplore.exe";
                if (File.Exists(fileName))
                {
                    Process.Start(fileName, strURL);
                }
                else
                {
                    // Process.Start with a bare URL lets the shell pick the registered browser.
                    Process.Start(strURL);
                }             
            }
            catch
            {                
            }
        }

        /// <summary>
        /// Cache for AppVersion; once set, even to "", the file is not read again for the rest of
        /// the process.
        /// </summary>
        private static string m_AppVersion = null;
        /// <summary>
        /// On first read, finds the first line of the update list that contains GetProductCode and
        /// strips the product-code and version markers from it. If the list is present but no line
        /// matches, CO.UPDATE_FAILED is cached; if the list is absent, "" is cached.
        /// </summary>
        public static string AppVersion
        {
            get
            {
                if (m_AppVersion==null)
                {
                    string strValue = "";
                    if (CheckUpdateListExist())
                    {
                        // Relies on GetProductApplicationDataPath already being set by
                        // CheckUserFolder.
                        StreamReader sReader = new StreamReader(GetProductApplicationDataPath + CO.UPDATE_LIST_FILE);
                        bool usefulLogFind = false;
                        while ((strValue = sReader.ReadLine()) != null)
                        {
                            if (strValue.IndexOf(CMM.GetProductCode) != -1)
                            {
                                // Only the two marker strings are removed; any other text on the
                                // matched line stays in the returned version string.
                                strValue = strValue.Replace(CO.UPDATE_PRODUCTCODE, "").Replace(CO.UPDATE_VER, "");
                                usefulLogFind = true;
                                break;
                            }
                        }
                        sReader.Close();
                        if (!usefulLogFind)
                        {
                            strValue = CO.UPDATE_FAILED;
                        }
                    }
                    else
                    {
                        m_AppVersion = "";
                    }
                    m_AppVersion = strValue;
                    return strValue;
                }
                return m_AppVersion;
            }
        }    
        private static string m_LastUpdate = null;
        /// <summary>
        /// Same lookup as AppVersion, but it reads CO.UPDATE_LASTUPDATE_FILE and strips the
        /// product-code and CO.LASTUPDATETIME markers. The result is cached after the first read.
        /// </summary>
        public static string LastUpdate
        {

           get
            {
                if (m_LastUpdate==null)
                {
                    string strValue = "";
                    if (CheckUpdateListExist())
                    {
                        // CheckUpdateListExist only checks or seeds the update list file, not the
                        // last-update file opened here.
                        StreamReader sReader = new StreamReader(GetProductApplicationDataPath + CO.UPDATE_LASTUPDATE_FILE);
                        bool usefulLogFind = false;
                        while ((strValue = sReader.ReadLine()) != null)
                        {
                            if (strValue.IndexOf(CMM.GetProductCode) != -1)
                            {
                                strValue = strValue.Replace(CO.UPDATE_PRODUCTCODE, "").Replace(CO.LASTUPDATETIME, "");
                                usefulLogFind = true;
                                break;
                            }
                        }
                        sReader.Close();
                        if (!usefulLogFind)
                        {
                            strValue = CO.UPDATE_FAILED;
                        }
                    }
                    else
                    {
                        m_LastUpdate = "";
                    }
                    m_LastUpdate = strValue;
                    return strValue;
                }
                return m_LastUpdate;
            }

        }
        /// <summary>
        /// Returns true when the update list exists in the product data folder. When it is missing,
        /// it copies the seed file from the install folder and returns true only if that copy
        /// succeeds.
        /// </summary>
        private static bool CheckUpdateListExist()
        {
            bool result = false;
            if (!File.Exists(GetProductApplicationDataPath + CO.UPDATE_LIST_FILE))
            {
                if (File.Exists(GetAppPath + CO.UPDATE_APPFILE))
                {
                    try
                    {
                        // File.Copy without overwrite; the existence check just above makes a
                        // clash unlikely, and any copy error yields false.
                        File.Copy(GetAppPath + CO.UPDATE_APPFILE, GetProductApplicationDataPath + CO.UPDATE_LIST_FILE);
                        result = true;
                    }
                    catch (Exception)
                    {

                        result = false;
                    }
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Opens a purchase page: the registry-provided link when one is found, otherwise a fixed
        /// fallback link. All errors are swallowed.
        /// </summary>
        public static void OrderNow()
        {
            try
            {
                // An empty string comes back when neither HKLM nor HKCU holds a BuyURL value.
                string url = regGetBuyURL("garrivan", "BootRacer", "2.0");
                if (url.Length < 1) //单机版购买链接
                {
                    url = @"https://order.digital-river.com/order/cart/add?custModel=CURRENT&sitename=examplestore";
                }
                RunWithIE(url);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a key path from publisher, app name and version and reads its BuyURL value,
        /// trying HKLM first and HKCU second.
        /// </summary>
        private static string regGetBuyURL(string publisher, string appName, string appVer)
        {
            string keyString = @"SOFTWARE\Garrivan" + publisher + @"\Applications\" + appName + @"\" + appVer + "";
            string strValue = string.Empty;
            try
            {
                // OpenSubKey returns null for a missing key, and the next line then throws; the
                // catch turns that into an empty result.
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(keyString);
                strValue = reg.GetValue("BuyURL", "").ToString();
                reg.Close();
            }
            catch
            {
            }
            // HKCU is tried only when HKLM gave nothing, so a machine-wide value takes precedence.
            if (string.IsNullOrEmpty(strValue))
            {
                try
                {
                    RegistryKey reg = Registry.CurrentUser.OpenSubKey(keyString);
                    strValue = reg.GetValue("BuyURL", "").ToString();
                    reg.Close();
                }
                catch
                {
                }
            }
            return strValue;
        }

        /// <summary>
        /// Plain process-wide flags follow (scan, clean, backup); the properties only store and
        /// return the value, and callers decide when to set them.
        /// </summary>
        private static bool m_IsBeingScan = false;
        public static bool IsBeingScan
        {
            get
            {
                return m_IsBeingScan;
            }
            set
            {
                m_IsBeingScan = value;
            }
        }
        private static bool m_IsBeingClean = false;
        public static bool IsBeingClean
        {
            get
            {
                return m_IsBeingClean;
            }
            set
            {
                m_IsBeingClean = value;
            }
        }
        private static bool m_IsBeingBackup = false;
        public static bool IsBeingBackup
        {
            get
            {
                return m_IsBeingBackup;
            }
            set
            {
                m_IsBeingBackup = value;
            }
        }
        /// <summary>
        /// Returns 0 when the options INI is not initialised, the entry is missing, or the stored
        /// text is not an integer, because TryParse sets n to 0 on failure.
        /// </summary>
        public static int GetLastCheckErrorsNum()
        {
            int n = 0;
            int.TryParse(ReadOptionUser(CO.OPTIONUSER_RESULT_LASTCHECK, CO.OPTIONUSER_RESULT_LASTCHECKERRORNUM), out n);
            return n;
        }
        #endregion

        #region External
        /// <summary>
        /// Creates a SID from an identifier authority and up to eight sub-authorities; the SID must
        /// later be released with FreeSid.
        /// </summary>
        [DllImport("advapi32.dll")]
        static extern Int32 AllocateAndInitializeSid(
             [In] byte[] pIdentifierAuthority,
             [In] byte nSubAuthorityCount,
             [In] int dwSubAuthority0,
             [In] int dwSubAuthority1,
             [In] int dwSubAuthority2,
             [In] int dwSubAuthority3,
             [In] int dwSubAuthority4,
             [In] int dwSubAuthority5,
             [In] int dwSubAuthority6,
             [In] int dwSubAuthority7,
             [Out] out IntPtr pSid);

        /// <summary>
        /// Reports through IsMember whether the token (or, with IntPtr.Zero, the calling thread's
        /// effective token) contains the SID.
        /// </summary>
        [DllImport("advapi32.dll")]
        static extern Int32 CheckTokenMembership(
             [In] IntPtr TokenHandle,
             [In] IntPtr SidToCheck,
             [In, Out] ref Int32 IsMember);

        [DllImport("advapi32.dll")]
        static extern IntPtr FreeSid([In] IntPtr pSid);

        /// <summary>
        /// Starts a command line; the second argument is a window show state.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int WinExec(string exeName, int operType);

        /// <summary>
        /// Native export from cpuinfo.dll that writes a CPU id string into the StringBuilder.
        /// </summary>
        [DllImport("cpuinfo.dll", CharSet = CharSet.Auto)]
        static extern int GetCPUIDStr([MarshalAs(UnmanagedType.LPStr)]out StringBuilder s);

        /// <summary>
        /// Sets working set limits for a process; -1 for both is the documented request to trim it.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool SetProcessWorkingSetSize(IntPtr hProcess, Int32 dwMinimumWorkingSetSize, Int32 dwMaximumWorkingSetSize);
        #endregion

        #region Public

        /// <summary>
        /// Static event raised by the RegisterUser setter; handlers stay attached for the process
        /// lifetime unless they unsubscribe.
        /// </summary>
        public static event ActivateChangeDelegate ActivateChange;

        /// <summary>
        /// Licence expiry value; DateTime.MinValue until something assigns it.
        /// </summary>
        public static DateTime ExpiredDate
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return m_ExpiredDate;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                m_ExpiredDate = value;
            }
        }
        private static DateTime m_ExpiredDate = DateTime.MinValue;

        /// <summary>
        /// Registered e-mail; null until assigned.
        /// </summary>
        public static string UserEmail
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return m_UserEmail;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                m_UserEmail = value;
            }
        }
        private static string m_UserEmail = null;
          
        /// <summary>
        /// Registration state; every set raises ActivateChange, even when the new value equals the
        /// old one.
        /// </summary>
        public static bool RegisterUser
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return m_RegisterUser;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                m_RegisterUser = value;
                // The null check skips the raise when no handler is attached.
                if (ActivateChange!=null)
                {
                    ActivateChange(value);
                }
            }
        }
        private static bool m_RegisterUser = false;

        private static string m_FirstHardNo = "";
        /// <summary>
        /// Each read falls through to PhysicsHardInfo.Read(0) while the field is empty; the result
        /// is returned but not stored in m_FirstHardNo.
        /// </summary>
        public static string GetFirstHardNo
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                if (m_FirstHardNo.Length < 1)
                {
                    
                    return PhysicsHardInfo.Read(0);
                }
                return m_FirstHardNo;
            }
        }
        /// <summary>
        /// Returns false for non-matching input, and for null, since Regex.IsMatch throws on null
        /// and the catch keeps Result false.
        /// </summary>
        public static bool IsValidEmail(string strIn)
        {
            bool Result = false;
            try
            {
                Result = Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}" +    //检验是否邮件，检验是否格式为   
                      @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}" +
                      @"|[0-9]{1,3})(\]?)$");
            }
            catch
            { }
            return Result;
        }
        /// <summary>
        /// Install folder with a trailing separator, so file names can be appended directly.
        /// </summary>
        public static string GetAppPath
        {
            get
            {
                return Application.StartupPath + Path.DirectorySeparatorChar;
            }
        }
        /// <summary>
        /// Replaces each of \ / * ? " &lt; &gt; | : with '_', e.g. "a:b?c" becomes "a_b_c"; all
        /// other characters are kept.
        /// </summary>
        public static string AllocateFileName(string strFileName)
        {
            strFileName = strFileName.Replace("\\", "_");
            strFileName = strFileName.Replace("/", "_");
            strFileName = strFileName.Replace("*", "_");
            strFileName = strFileName.Replace("?", "_");
            strFileName = strFileName.Replace("\"", "_");
            strFileName = strFileName.Replace("<", "_");
            strFileName = strFileName.Replace(">", "_");
            strFileName = strFileName.Replace("|", "_");
            strFileName = strFileName.Replace(":", "_");
            return strFileName;
        }

        /// <summary>
        /// True when the name contains any of the eight characters in the array; ':' is not among
        /// them.
        /// </summary>
        public static bool CheckInvalidFileName(string strFileName)
        {
            bool bResult = false;
            char[] invalidChar = { '\\', '/', '*', '?', '\"', '<', '>', '|' };
            
            for (int i = 0; i < invalidChar.Length; i++)
            {
                int j = strFileName.IndexOf(invalidChar[i]);
                if (j > -1)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Appends full paths to the caller's list rather than returning a new one. strFilter is a
        /// GetFiles search pattern, and "" means all files. With bAll set, it recurses depth-first
        /// through every subfolder. Access or missing-path exceptions reach the caller.
        /// </summary>
        public static void GetDirectoryFiles(string dirPath, List<string> listFile, string strFilter, bool bAll)
        {
            DirectoryInfo theFolder = new DirectoryInfo(dirPath);
            FileInfo[] theFiles = null;
            if (strFilter.Length > 0)
            {
                theFiles = theFolder.GetFiles(strFilter);
            }
            else
            {
                theFiles = theFolder.GetFiles();
            }

            foreach (FileInfo NextFile in theFiles)
            {
                listFile.Add(NextFile.FullName);
            }
            if (bAll)
            {
                DirectoryInfo[] dirInfo = theFolder.GetDirectories();
                if (dirInfo.Length > 0)
                {
                    for (int i = 0; i < dirInfo.Length; i++)
                    {
                        // Recursion passes the same list, so files from every level accumulate in
                        // it in visit order.
                        GetDirectoryFiles(dirInfo[i].FullName, listFile, strFilter, bAll);
                    }
                }
            }
        }

        /// <summary>
        /// Root of all per-user product data; null until CheckUserFolder assigns it. Concatenations
        /// with a null string treat it as empty.
        /// </summary>
        private static string m_ProductApplicationDataPath = null;
        public static string GetProductApplicationDataPath
        {
            get
            {  
                return m_ProductApplicationDataPath;
            }
            // Assigning the path also creates the folder if it does not exist.
            set
            {
                m_ProductApplicationDataPath = value;
                if (!Directory.Exists(m_ProductApplicationDataPath))
                {
                    Directory.CreateDirectory(m_ProductApplicationDataPath);
                }
            }
        }
        /// <summary>
        /// The Environment folder lookups that follow are cached on first read; only the backup and
        /// update folder getters rebuild their path each time.
        /// </summary>
        private static string m_UserLocalApplicationDataPath = null;
        public static string GetUserLocalApplicationDataPath
        {
            get
            {
                if (m_UserLocalApplicationDataPath == null)
                {
                    m_UserLocalApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                }
                return m_UserLocalApplicationDataPath;
            }
        }

        private static string m_UserApplicationDataPath = null;
        public static string GetUserApplicationDataPath
        {
            get
            {
                if (m_UserApplicationDataPath == null)
                {
                    m_UserApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                }
                return m_UserApplicationDataPath;
            }
        }
        private static string m_UserFavoritesPath = null;
        public static string GetUserFavoritesPath
        {
            get
            {
                if (m_UserFavoritesPath == null)
                {
                    m_UserFavoritesPath = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                }
                return m_UserFavoritesPath;
            }
        }
        /// <summary>
        /// The field is overwritten on every read; the folder is created when missing, so callers
        /// can write into it straight away.
        /// </summary>
        private static string m_RegBackupPathInc = null;
        public static string GetRegBackupPathInc
        {
            get
            {
                m_RegBackupPathInc = GetProductApplicationDataPath + "\\RegBackupInc";
                if (!Directory.Exists(m_RegBackupPathInc))
                {
                    Directory.CreateDirectory(m_RegBackupPathInc);

                }
                return m_RegBackupPathInc;
            }
        }
        private static string m_RegBackupPathAll = null;
        public static string GetRegBackupPathAll
        {
            get
            {
                m_RegBackupPathAll = GetProductApplicationDataPath + "\\RegBackupAll";
                if (!Directory.Exists(m_RegBackupPathAll))
                {
                    Directory.CreateDirectory(m_RegBackupPathAll);
                }
                return m_RegBackupPathAll;
            }
        }
        /// <summary>
        /// Same rebuild-and-create pattern as the backup folders, using CO.PATH_UPDATE.
        /// </summary>
        private static string m_AppUpdate = null;
        public static string GetAppUpdate
        {
            get
            {
                m_AppUpdate = GetProductApplicationDataPath + CO.PATH_UPDATE;
                if (!Directory.Exists(m_AppUpdate))
                {
                    Directory.CreateDirectory(m_AppUpdate);
                }
                return m_AppUpdate;
            }
        }
        private static string m_System32Path = null;
        public static string GetSystem32Path
        {
            get
            {
                if (m_System32Path == null)
                {
                    m_System32Path = Environment.GetFolderPath(Environment.SpecialFolder.System);
                }
                return m_System32Path;
            }
        }
        private static string m_UserStartupPath = null;
        public static string GetUserStartupPath
        {
            get
            {
                if (m_UserStartupPath == null)
                {
                    m_UserStartupPath = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                }
                return m_UserStartupPath;
            }
        }
        private static string m_UserName = null;
        public static string GetUserName
        {
            get
            {
                if (m_UserName == null)
                {
                    m_UserName = Environment.UserName;
                }
                return m_UserName;
            }
        }
        private static string m_InternetCachePath = null;
        public static string GetUserInternetCachePath
        {
            get
            {
                if (m_InternetCachePath == null)
                {
                    m_InternetCachePath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
                }
                return m_InternetCachePath;
            }
        }

        /// <summary>
        /// Shared options file wrapper; stays null until InitIniFileUserOption runs.
        /// </summary>
        private static INIClass m_IniFileUserOption = null;

        /// <summary>
        /// Creates the INIClass once; later calls keep the first instance even if the data path has
        /// changed since.
        /// </summary>
        public static void InitIniFileUserOption()
        {
            string strIniFile = GetProductApplicationDataPath + CO.FOLDER_REG + "\\options.ini";
            if (m_IniFileUserOption == null)
            {
                m_IniFileUserOption = new INIClass(strIniFile);
            }
        }

        /// <summary>
        /// Returns "" before initialisation instead of throwing, so early reads look like empty
        /// settings.
        /// </summary>
        public static string ReadOptionUser(string sSection, string sKey)
        {
            if (m_IniFileUserOption == null)
            {
                return "";
            }
            string value = m_IniFileUserOption.IniReadValue(sSection, sKey);//读出用户设置数据
            return value;
        }
        /// <summary>
        /// Before initialisation the write is silently dropped.
        /// </summary>
        public static void WriteOptionUser(string sSection, string sKey, object objValue)
        {
            if (m_IniFileUserOption == null)
            {
                return;
            }
            m_IniFileUserOption.IniWriteValue(sSection, sKey, objValue);
        }
        /// <summary>
        /// Checks the pointer size of the current process, so a 32-bit process on 64-bit Windows
        /// gets false.
        /// </summary>
        public static bool Is64BitOS
        {
            get
            {
                return IntPtr.Size == 8 ? true : false;
            }
        }

        /// <summary>
        /// Returns a new array of 16 section types on every read, so a caller can change its copy
        /// without affecting others.
        /// </summary>
        public static RegScanner.Scanner.ScannerSectionType[] GetScannerSectionType
        {
            get
            {
                return new RegScanner.Scanner.ScannerSectionType[] {
                RegScanner.Scanner.ScannerSectionType.ActivexComObjects,
                RegScanner.Scanner.ScannerSectionType.ApplicationInfo,
                RegScanner.Scanner.ScannerSectionType.ApplicationPaths,
                RegScanner.Scanner.ScannerSectionType.ApplicationSettings,
                RegScanner.Scanner.ScannerSectionType.FilesTypes,
                RegScanner.Scanner.ScannerSectionType.HelpFiles,
                RegScanner.Scanner.ScannerSectionType.HistoryList,
                RegScanner.Scanner.ScannerSectionType.MUICache,
                RegScanner.Scanner.ScannerSectionType.SharedDLLs,
                RegScanner.Scanner.ScannerSectionType.SoundEvents,
                RegScanner.Scanner.ScannerSectionType.StartupFiles,
                RegScanner.Scanner.ScannerSectionType.SystemDrivers,
                RegScanner.Scanner.ScannerSectionType.WindowsFonts,
                RegScanner.Scanner.ScannerSectionType.UserTraces,
                RegScanner.Scanner.ScannerSectionType.EmptyRegistryKey,
                RegScanner.Scanner.ScannerSectionType.InvalidTypeLib
            };
            }
        }
        /// <summary>
        /// Builds the BUILTIN\Administrators SID and asks Windows whether the current token holds
        /// it. Under UAC, a non-elevated administrator's token has that group as deny-only, so this
        /// returns false.
        /// </summary>
        public static bool GetIsUserAnAdmin
        {
            get
            {
                IntPtr AdministratorsGroup;
                // Identifier authority bytes for NT authority, used with the two sub-authorities
                // below.
                var NtAuthority = new byte[] { 0, 0, 0, 0, 0, 5 };
                var result = AllocateAndInitializeSid(
                    NtAuthority, 2,
                    32, //SECURITY_BUILTIN_DOMAIN_RID
                    544, //DOMAIN_ALIAS_RID_ADMINS
                    0, 0, 0, 0, 0, 0,
                    out AdministratorsGroup);
                if (result != 0)
                {
                    // result is reused as the IsMember output; a failed call forces it to 0 so the
                    // property reports not-admin.
                    if (CheckTokenMembership(IntPtr.Zero, AdministratorsGroup, ref result) == 0)
                    {
                        result = 0;
                    }
                    // Freed only when allocation succeeded, which is the only case that produced a
                    // SID.
                    FreeSid(AdministratorsGroup);
                }
                return result != 0;
            }
        }
        /// <summary>
        /// Managed equivalent of the check above, using WindowsPrincipal roles; it is subject to
        /// the same UAC filtering.
        /// </summary>
        public static bool GetIsUserAnAdmin2
        {
            get
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal wp = new WindowsPrincipal(identity);
                if (wp.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A file that is already absent counts as success. Otherwise it returns true only if the
        /// delete completes.
        /// </summary>
        public static bool DeleteFile(string strFullFileName)
        {
            if (!File.Exists(strFullFileName))
            {
                return true;
            }
            bool result = false;
            try
            {
                FileInfo fileInfo = new FileInfo(strFullFileName);
                // Resetting attributes removes read-only and similar flags that would make
                // File.Delete throw.
                fileInfo.Attributes = FileAttributes.Normal;
                File.Delete(strFullFileName);
                result = true;
            }
            catch
            {
            }
            return result;
        }
        public static bool FileExist(string strFullFileName)
        {
            return File.Exists(strFullFileName);
        }
        public static bool DirectoryExist(string strFullPathName)
        {
            return Directory.Exists(strFullPathName);
        }
        /// <summary>
        /// Directory.CreateDirectory also succeeds when the folder already exists, so true means
        /// the folder is present afterwards; any exception yields false.
        /// </summary>
        public static bool CreateDirectory(string strFullPathName)
        {
            bool result = false;
            try
            {
                 Directory.CreateDirectory(strFullPathName);
                 result = true;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Maps bShow to the window state passed to WinExec: 0 hides the window, 1 shows it
        /// normally. The return value is ignored.
        /// </summary>
        public static void RunSystemCommand(string strExeName, bool bShow)
        {
            int operateType = 0;
            if (bShow)
            {
                operateType = 1;
            }
            WinExec(strExeName, operateType);
        }
        /// <summary>
        /// Extracts the .exe path that follows -I " and ends before the closing quote. Example:
        /// setup -I "C:\a b\x.exe" /q yields C:\a b\x.exe; with no match, Value is "".
        /// </summary>
        public static string GetFullFileName(string strInput)
        {
            string strResult = string.Empty;
            // The lazy .+? stops at the first ".exe" followed by a quote.
            Regex reg = new Regex(@"(?<=-I "")(.+?\.(exe))(?="")", RegexOptions.IgnoreCase);
            try
            {
                strResult = reg.Match(strInput).Value;                
            }
            catch
            {
            }
            return strResult;
        }
        /// <summary>
        /// Empties a folder tree but keeps strFolder itself. Files that cannot be deleted are
        /// skipped one by one.
        /// </summary>
        public static void DeleteFiles(string strFolder)
        {
            try
            {
                string[] strFolders = Directory.GetDirectories(strFolder);
                string[] strFiles = Directory.GetFiles(strFolder);
                foreach (string strFileName in strFiles)
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(strFileName);
                        fileInfo.Attributes = FileAttributes.Normal;
                        File.Delete(strFileName);
                    }
                    catch
                    {
                    }
                }
                // Subfolders are emptied before removal because Directory.Delete without recursion
                // needs an empty folder; if one still holds a file, it throws and the outer catch
                // ends the loop.
                foreach (string strSubFolder in strFolders)
                {
                    DeleteFiles(strSubFolder);
                    Directory.Delete(strSubFolder);
                }         
            }
            catch (Exception)
            {                
            }
        }

        #endregion

        /// <summary>
        /// Sets the product data path under the roaming application data folder and creates its
        /// registry and download-error subfolders. It must run before the path-based members above.
        /// </summary>
        internal static void CheckUserFolder()
        {
            // The assignment goes through the setter, which creates the root folder if it is
            // missing.
            GetProductApplicationDataPath  = GetUserApplicationDataPath + @"\CALNOREN";

            if (!Directory.Exists(GetProductApplicationDataPath + "\\" + CO.FOLDER_REG))
            {
                Directory.CreateDirectory(GetProductApplicationDataPath + "\\" + CO.FOLDER_REG);
            }
            if (!Directory.Exists(GetProductApplicationDataPath + "\\" + CO.FOLDER_DOWNLOADERR))
            {
                Directory.CreateDirectory(GetProductApplicationDataPath + "\\" + CO.FOLDER_DOWNLOADERR);
            }
        }
        /// <summary>
        /// Returns CO.APPNAME, which AppVersion and LastUpdate use to pick their line in the update
        /// files.
        /// </summary>
        public static string GetProductCode
        {
            get
            {
                return CO.APPNAME;
            }
        }

        public static string GetProductGUIDCode
        {
            get
            {
                return CO.UNINSTALLCODE;
            }
        }

        /// <summary>
        /// Holds no instance state; every member is static.
        /// </summary>
        public CMM()
        { }
    }
}
