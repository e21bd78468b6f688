/*
 * Schedules automatic registry scan-and-clean and registry backup runs off a one-minute timer, and
 * carries out the scan, clean and full backup when asked. TaskPlan's timer calls into
 * TaskPlanCenter each minute. For registered users it advances two minute counters, seeded from
 * the last stored run times, and when a counter reaches its configured limit it raises
 * ShowNotifyPop and DoTask so a subscriber can start the work. ScanRegistry collects the invalid
 * keys the scanner reports into a DataView, fixes them through CleanRegistry with a .reg backup,
 * and raises FinishScan. BackupRegFull exports two hives with regedit, and DelegateCollection
 * keeps delegates under unique names.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using System.Data;

namespace CALNOREN
{
    /// <summary>
    /// Holds the schedule state and the registry work; one shared instance is made by InitCenter
    /// and read through GetTaskPlanCenter.
    /// </summary>
    class TaskPlanCenter
    {
        public delegate void ShowNotifyPopDelegate(string strPopInfo);
        /// <summary>
        /// Raised from the timer thread by DoCheck as well as from the scan and backup methods, so
        /// handlers that touch forms must marshal to the UI thread themselves.
        /// </summary>
        public event ShowNotifyPopDelegate ShowNotifyPop;

        public delegate void DoTaskDelegate(TaskType type);
        /// <summary>
        /// Raised by DoCheck with the task that is due; TaskPlanCenter does not start the scan or
        /// backup itself.
        /// </summary>
        public event DoTaskDelegate DoTask;
        
        TaskPlan m_TaskPlan;
        static TaskPlanCenter m_TaskPlanCenter;
        /// <summary>
        /// Limits in minutes for each automatic task, copied from Paras; -1 turns the task off.
        /// </summary>
        struct StructAutoCheck
        {
            //Registry
            internal long AutoCleanTime;
            internal long AutoBackupTime;
        }

        /// <summary>
        /// Minutes counted since each task last ran; a double because the seed is a fractional
        /// TotalMinutes value.
        /// </summary>
        struct StructAutoTimeTickCount
        {
            //Registry
            internal double AutoCleanTimeTick;
            internal double AutoBackupTimeTick;
        }
        private StructAutoCheck m_StructAutoCheck = new StructAutoCheck();
        private StructAutoTimeTickCount m_StructAutoTimeTickCount = new StructAutoTimeTickCount();

        public TaskPlanCenter()
        {
            InitStructAutoCheck();
            InitStructAutoTimeTickCount();
            // 60000 ms gives one ExcuteTask call per minute, which makes each tick counter a count
            // of minutes. The handler has to be attached before Start, because Start does nothing
            // while ExcuteTask has no subscribers.
            m_TaskPlan = new TaskPlan(60000);
            m_TaskPlan.ExcuteTask += new TaskPlan.ExcuteTaskDelegate(m_TaskPlan_ExcuteTask);
            m_TaskPlan.Start();
        }

        public void InitStructAutoCheck()
        {
            //Registry
            m_StructAutoCheck.AutoCleanTime = Paras.AutoCleanTime;
            m_StructAutoCheck.AutoBackupTime = Paras.AutoBackupTime;
        }

        /// <summary>
        /// Seeds each counter with the minutes since the stored last run, so a restart does not
        /// reset the schedule.
        /// </summary>
        public void InitStructAutoTimeTickCount()
        {
            //Registry
            m_StructAutoTimeTickCount.AutoBackupTimeTick = LoadTimeTickCount("RegistryBackup", "LastRegBackupTime");
            m_StructAutoTimeTickCount.AutoCleanTimeTick = LoadTimeTickCount("RegistryScan", "LastRegScanTime");
        }
        /// <summary>
        /// GetTaskPlanCenter returns null until this has run; each call builds a new center with
        /// its own timer.
        /// </summary>
        public static void InitCenter()
        {
            m_TaskPlanCenter = new TaskPlanCenter();
        }

        public static TaskPlanCenter GetTaskPlanCenter
        {
            get { return m_TaskPlanCenter; }
        }

        private void m_TaskPlan_ExcuteTask()
        {
            // For users who are not registered the counters stay frozen, so nothing is scheduled.
            if (CMM.RegisterUser)
            {
                StructAutoTimeTickCount_Tick();
                DoCheck();
            }
        }

        private void StructAutoTimeTickCount_Tick()
        {
            //Registry
            m_StructAutoTimeTickCount.AutoCleanTimeTick += 1;
            m_StructAutoTimeTickCount.AutoBackupTimeTick += 1;
        }

        /// <summary>
        /// Example: with AutoCleanTime 120 and a last scan 90 minutes ago, the counter starts at 90
        /// and reaches 120 after 30 ticks, at which point a RegScan is raised and the counter
        /// returns to 0.
        /// </summary>
        private void DoCheck()
        {
            #region Registry
            if (m_StructAutoCheck.AutoCleanTime != -1)
            {
                // A counter seeded at 10000 for a missing last time passes any limit up to that
                // value on the first tick.
                if (m_StructAutoTimeTickCount.AutoCleanTimeTick >= m_StructAutoCheck.AutoCleanTime)
                {
                    if (CMM.IsBeingBackup || CMM.IsBeingClean)
                    {
                        // Postpones rather than skips the run: a counter at 120 becomes -180, so
                        // the limit is reached again about 300 minutes later. The clean waits for
                        // a running backup or clean, the backup below for a running clean or scan.
                        m_StructAutoTimeTickCount.AutoCleanTimeTick -= 300;
                    }
                    else
                    {
                        m_StructAutoTimeTickCount.AutoCleanTimeTick = 0;
                        if (ShowNotifyPop != null)
                        {
                            ShowNotifyPop(Language.GetStringCommon("SystemTip"));
                        }

                        if (DoTask != null)
                        {
                            DoTask(TaskType.RegScan);
                        }
                    }

                }
            }
            if (m_StructAutoCheck.AutoBackupTime != -1)
            {
                if (m_StructAutoTimeTickCount.AutoBackupTimeTick >= m_StructAutoCheck.AutoBackupTime)
                {
                    // The return leaves DoCheck; this is the last check, so no other task is
                    // passed over by it.
                    if (CMM.IsBeingClean || CMM.IsBeingScan)
                    {
                        m_StructAutoTimeTickCount.AutoBackupTimeTick -= 300;
                        return;
                    }

                    m_StructAutoTimeTickCount.AutoBackupTimeTick = 0;
                    if (ShowNotifyPop != null)
                    {
                        ShowNotifyPop(Language.GetStringCommon("SystemTip"));
                    }

                    if (DoTask != null)
                    {
                        DoTask(TaskType.RegBackup);
                    }
                }
            }
            #endregion
        }

        private void WriteLastCheckTimeToUserConfig(string checkType)
        {
            CMM.WriteOptionUser("LastCheck", checkType, CMM.FormatDateTime(System.DateTime.Now));
        }

        /// <summary>
        /// Returns minutes since the time stored under the section and key. Example: a time stored
        /// 150 minutes ago gives 150.0.
        /// </summary>
        private double LoadTimeTickCount(string sSection, string sKey)
        {
            double TotalTime = 0;
            DateTime lastChecktime = DateTime.MinValue;
            // When the stored text is empty or cannot be parsed, TryParse sets the out value to
            // DateTime.MinValue, which leads to the 10000 default.
            DateTime.TryParse(CMM.ReadOptionUser(sSection, sKey), out lastChecktime);
            try
            {
                if (lastChecktime != DateTime.MinValue)
                {
                    TimeSpan timeSpan = DateTime.Now.Subtract(lastChecktime);
                    TotalTime = timeSpan.TotalMinutes;
                }
                else
                {
                    // Treats a task that has never run as long overdue.
                    TotalTime = 10000;
                }
            }
            catch (Exception)
            { }
            return TotalTime;
        }
#region Registry
        
        public delegate void FinishScanDelegate(string lastScanTime, int iErrorNum);
        private RegScanner.Scanner m_RegScanner;
        private DataView m_ScanResultView;
        public event FinishScanDelegate FinishScan;

        /// <summary>
        /// Runs synchronously on the caller's thread: scan every section, clean whatever was found,
        /// then report.
        /// </summary>
        public void ScanRegistry()
        {
            // Must come first: the InvalidKey handler and CleanRegistry both use the view made
            // here, and a new table drops the rows of any earlier scan.
            InitScan();
            if (ShowNotifyPop != null)
            {
                ShowNotifyPop(Language.GetStringCommon("TipStartRegScanning"));
            }

            try
            {
                m_RegScanner = new RegScanner.Scanner();
                m_RegScanner.InvalidKey += new RegScanner.Scanner.InvalidKeyDelegate(m_RegScanner_InvalidKey);
                m_RegScanner.StartScanPath += new RegScanner.Scanner.StartScanPathDelegate(m_RegScanner_StartScanPath);
                // Scans each value of ScannerSectionType in turn with the same scanner, so
                // GetItemNumTotal covers all sections.
                Array arrScanType = Enum.GetValues(typeof(RegScanner.Scanner.ScannerSectionType));
                foreach (RegScanner.Scanner.ScannerSectionType s in arrScanType)
                {
                    m_RegScanner.Start(s, null);
                }

                // Cleans only when something was found; CleanRegistry otherwise would still write
                // through StartFixProblem with an empty list.
                if (m_RegScanner.GetItemNumTotal > 0)
                {
                    CleanRegistry();
                }

                if (ShowNotifyPop != null)
                {
                    ShowNotifyPop(Language.GetStringCommon("TipFinishRegScanning"));
                }
            }
            catch
            {
                // A scan or clean that threw is not reported as finished.
                return;
            }
            {
                // Only reached when no exception was thrown; the count passed on is the scanner's
                // total, not the number of rows fixed.
                string strLastScanTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (FinishScan != null)
                {
                    FinishScan(strLastScanTime, Convert.ToInt32(m_RegScanner.GetItemNumTotal));
                }
            }
        }

        /// <summary>
        /// Turns the checked result rows into BadRegistryKey items, empties the view, and has a
        /// separate scanner fix the items after saving a backup file.
        /// </summary>
        private void CleanRegistry()
        {
            RegScanner.Scanner scanner = new RegScanner.Scanner();
            List<RegScanner.BadRegistryKey> itemList = new List<RegScanner.BadRegistryKey>();
            // Every row added by the InvalidKey handler is checked, so the filter keeps all of
            // them.
            m_ScanResultView.RowFilter = "Checked=True";
            foreach (DataRowView dr in m_ScanResultView)
            {
                RegScanner.BadRegistryKey item = new RegScanner.BadRegistryKey();
                itemList.Add(item);
                item.Add(dr["ProblemDescription"].ToString(),
                    dr["RegistryPath"].ToString(), dr["BaseKey"].ToString(),
                    dr["SubKey"].ToString(), dr["ValueName"].ToString());
            }

            // With the filter on, Count is the number of checked rows left; deleting index 0
            // repeatedly removes them all.
            while (m_ScanResultView.Count > 0)
            {
                m_ScanResultView.Delete(0);
            }
            // The backup name carries the time to the second and goes in the folder from
            // GetRegBackupPathInc.
            string strSubPath = System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".reg";
            string strRegBackupPath = CMM.GetRegBackupPathInc + @"\" + strSubPath;
            scanner.StartFixProblem(itemList, strRegBackupPath);
        }

        /// <summary>
        /// Builds an empty table whose column names match the fields read back in CleanRegistry and
        /// written in the InvalidKey handler.
        /// </summary>
        private void InitScan()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("Checked", typeof(Boolean));
            dt.Columns.Add("ScanType", typeof(String));
            dt.Columns.Add("ProblemDescription", typeof(String));
            dt.Columns.Add("RegistryPath", typeof(String));
            dt.Columns.Add("BaseKey", typeof(String));
            dt.Columns.Add("SubKey", typeof(String));
            dt.Columns.Add("ValueName", typeof(String));
            m_ScanResultView = dt.DefaultView;
        }

        /// <summary>
        /// Called by the scanner for each problem it finds; each call adds one checked row tagged
        /// with the section being scanned.
        /// </summary>
        void m_RegScanner_InvalidKey(RegScanner.Scanner clsScanner, string strProblem, string strRegPath, string strBaseKey, string strSubKey, string strValueName)
        {
            DataRowView dr = m_ScanResultView.AddNew();
            dr["Checked"] = true;
            dr["ScanType"] = clsScanner.ScannerSectionTypeCur.ToString();
            dr["ProblemDescription"] = strProblem;
            dr["RegistryPath"] = strRegPath;
            dr["BaseKey"] = strBaseKey;
            dr["SubKey"] = strSubKey;
            dr["ValueName"] = strValueName;
            // EndEdit commits the new row to the table; before it, the row is still pending in the
            // view.
            dr.EndEdit();
        }

        void m_RegScanner_StartScanPath(int iTotal)
        {
           
        }
    #endregion

#region Common
        public delegate void UpdateBackupStateDelegate(string strLastBackupTime, string strBackupType);
        public event UpdateBackupStateDelegate UpdateBackupState;

        /// <summary>
        /// Exports HKLM\Software and HKCU with regedit into files named by the current tick count,
        /// then reports the backup time.
        /// </summary>
        public void BackupRegFull()
        {
            if (ShowNotifyPop != null)
            {
                ShowNotifyPop(Language.GetStringCommon("TipStartBackupRegistry"));
            }
            // Both exports go into the FULLREG folder under the product data path, which is
            // created on first use.
            string strBakFullRegPath = CMM.GetProductApplicationDataPath + @"\FULLREG";
            if (!System.IO.Directory.Exists(strBakFullRegPath))
            {
                System.IO.Directory.CreateDirectory(strBakFullRegPath);
            }
            string strBakRegFile;
            strBakRegFile = System.DateTime.Now.Ticks.ToString();
            strBakRegFile = strBakFullRegPath + @"\" + strBakRegFile + @".reg";
            // The paths are quoted because the data folder and the key names may contain spaces.
            // regedit exports one key to a file, so the current user's hive has a file of its own.
            string strCmd = "regedit /e \"" + strBakRegFile + "\"" + @" ""HKEY_LOCAL_MACHINE\Software""";
            CMM.RunSystemCommand(strCmd, false);
            // ChangeExtension swaps ".reg" for "HKCU.reg", so a file named 123.reg gets a partner
            // named 123.HKCU.reg.
            CMM.RunSystemCommand("regedit /e \"" + System.IO.Path.ChangeExtension(strBakRegFile, "HKCU.reg") + "\"" + @" ""HKEY_CURRENT_USER""", false);

            if (UpdateBackupState != null)
            {
                UpdateBackupState(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
            }
            if (ShowNotifyPop != null)
            {
                ShowNotifyPop(Language.GetStringCommon("TipFinishBackupRegistry"));
            }
        }
#endregion

        public enum TaskType
        {
            RegScan,
            RegBackup
        }
    }
    /// <summary>
    /// Wraps a System.Timers.Timer and raises ExcuteTask on each elapsed interval, on a thread-pool
    /// thread since no SynchronizingObject is set.
    /// </summary>
    public class TaskPlan
    {
        System.Timers.Timer m_CenterTimer;
        int m_Counter;
        public delegate void ExcuteTaskDelegate();
        public event ExcuteTaskDelegate ExcuteTask;
        public TaskPlan(int iInterval)
        {
            if (m_CenterTimer == null)
            {
                m_CenterTimer = new System.Timers.Timer();
                m_CenterTimer.Interval = iInterval;
                m_CenterTimer.Elapsed += new ElapsedEventHandler(m_CenterTimer_Elapsed);
            }
        }
        /// <summary>
        /// Starts the timer only when ExcuteTask has a subscriber; otherwise it stays stopped and
        /// Start must be called again later.
        /// </summary>
        public void Start()
        {
            if (ExcuteTask != null)
            {
                m_CenterTimer.Start();
            }
        }
        public void Stop()
        {
            m_CenterTimer.Stop();
        }
        /// <summary>
        /// ExcuteTask runs inside this handler, so a task that takes longer than the interval can
        /// overlap with the next Elapsed.
        /// </summary>
        void m_CenterTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //for Form.refresh
            Application.DoEvents();
            ExcuteTask();

            // A collection runs after every task; the counter goes 1 to 11, so FlushMemory runs on
            // every eleventh tick and the counter returns to 0.
            System.GC.Collect();
            m_Counter++;
            if (m_Counter > 10)
            {
                m_Counter = 0;
                CMM.FlushMemory();
            }
            
        }
    }

    /// <summary>
    /// Keeps delegates in a list parallel to their names; an index in one list matches the same
    /// index in the other.
    /// </summary>
    class DelegateCollection
    {
        List<Delegate> m_DelegateList;
        List<String> m_NameList;
        public DelegateCollection()
        {
            m_DelegateList = new List<Delegate>();
            m_NameList = new List<string>();
        }

        /// <summary>
        /// A name already present is ignored, and its first delegate is kept.
        /// </summary>
        public void Add(string strName, Delegate delegater)
        {
            if (m_NameList.Contains(strName)) return;
            m_NameList.Add(strName);
            m_DelegateList.Add(delegater);                  
        }

        public void Remove(string strName)
        {
            // The name must have been added: for an unknown name IndexOf gives -1 and RemoveAt
            // throws ArgumentOutOfRangeException.
            int iIndex = m_NameList.IndexOf(strName);
            m_NameList.RemoveAt(iIndex);
            m_DelegateList.RemoveAt(iIndex);            
        }
    }
}
