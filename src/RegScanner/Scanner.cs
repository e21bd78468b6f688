using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace RegScanner
{
    public class Scanner
    {
        /// <summary>
        /// The reader and registry helper are created once per Scanner and reused by every
        /// StartRestore call on this instance.
        /// </summary>
        private xmlReader xmlReader = new xmlReader();
        private xmlRegistry xmlReg = new xmlRegistry();
        public ScannerState	m_ScannerState;
	    private UpdateScannerPathDelegate m_UpdatePathHandler;
	    private InvalidKeyDelegate m_InvalidKeyHandler;
	    private StartNewSectionDelegate m_StartNewSectionHandler;
        private FinishedScanDelegate m_FinishedScanHandler;
        private RecycleReaderDelegate m_RecycleReaderHandler;
        private StartScanPathDelegate m_StartScanPathHandler;
	    private Thread m_MainThread;
	    private bool m_EnSharedDll;
	    private bool m_EnActivexComObjects;
	    private bool m_EnWindowsHelpFiles;
	    private bool m_EnApplicationInfo;
	    private bool m_EnApplicationPaths;
	    private bool m_EnApplicationSettings;
	    private bool m_EnRecentDocs;
	    private bool m_EnStartupFiles;
	    private bool m_EnSystemDrivers;
	    private bool m_EnWindowsFonts;
	    private bool m_EnWindowsSounds;
	    private bool m_EnMUICache;
	    private bool m_EnFilesTypes;
	    private bool m_EnUserTraces;
	    private bool m_EnEmptyRegistryKey;
	    private bool m_EnInvalidTypeLib;
	    private long m_ItemNum;
	    private long m_ItemNumTotal;
	    /// <summary>
	    /// Time interval in milliseconds, defaulting to 1000.
	    /// </summary>
	    private int m_RecycleTimerInterval = 1000;
	    private ScannerSectionType m_ScannerSectionTypeCur;
	    private Object m_ObjValue;

        public event UpdateScannerPathDelegate UpdatePath
        {
            // Synchronized locks on this Scanner instance, so subscribing from the UI thread while
            // the worker raises events cannot lose a handler in the += or -= of the delegate
            // field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_UpdatePathHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_UpdatePathHandler -= value; }
        }

        public event InvalidKeyDelegate InvalidKey
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_InvalidKeyHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_InvalidKeyHandler -= value; }
        }

        public event StartNewSectionDelegate StartNewSection
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_StartNewSectionHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_StartNewSectionHandler -= value; }
        }

        public event FinishedScanDelegate FinishedScan
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_FinishedScanHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_FinishedScanHandler -= value; }
        }

        public event RecycleReaderDelegate RecycleReader
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_RecycleReaderHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_RecycleReaderHandler -= value; }
        }

        public event StartScanPathDelegate StartScanPath
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_StartScanPathHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_StartScanPathHandler -= value; }
        }

        /// Instantiate a new instance of Scanner.
        /// 
        public Scanner()
        {
        }

	    /// Method to get or sets the invalid type library status.
	    /// <value>true to enable invalid type library else false.</value>
        public bool EnInvalidTypeLib
        {
            get { return m_EnInvalidTypeLib; }
            set { m_EnInvalidTypeLib = value; }
        }

	    /// Method to get or sets the invalid registry key status.
	    /// <value>true to enable invalid registry key else false.</value>
        public bool EnEmptyRegistryKey
        {
            get { return m_EnEmptyRegistryKey; }
            set { m_EnEmptyRegistryKey = value; }
        }

	    /// Method to get or sets the user traces status.
	    /// <value>true to enable user traces else false.</value>
        public bool EnUserTraces
        {
            get { return m_EnUserTraces; }
            set { m_EnUserTraces = value; }
        }
	    /// Method to get the number of items found in the current section.
	    /// <value>long value.</value>
        public long GetItemNum
        {
            get { return m_ItemNum; }
        }
	    /// Method to get total registry key.
	    /// <value>long value.</value>
        public long GetItemNumTotal
        {
            get { return m_ItemNumTotal; }
        }
	    /// Method to get or sets the recycle internal.
	    /// <value>integer value.</value>
        public int RecycleTimerInterval
        {
            get { return m_RecycleTimerInterval; }
            set { m_RecycleTimerInterval = value; }
        }
	    /// Method to get or sets the file association status.
	    /// <value>true to enable file association else false.</value>
        public bool EnFilesTypes
        {
            get { return m_EnFilesTypes; }
            set { m_EnFilesTypes = value; }
        }

	    /// Method to get or sets the MUI cache status.
	    /// <value>true to enable MUI cache else false.</value>
        public bool EnMUICache
        {
            get { return m_EnMUICache; }
            set { m_EnMUICache = value; }
        }
	    /// Method to get or sets the shared DLL status.
	    /// <value>true to enable shared DLL else false.</value>
        public bool EnSharedDll
        {
            get { return m_EnSharedDll; }
            set { m_EnSharedDll = value; }
        }
	    /// Method to get or sets the activex com-objects status.
	    /// <value>true to enable activex com-objects else false.</value>
        public bool EnActivexComObjects
        {
            get { return m_EnActivexComObjects; }
            set { m_EnActivexComObjects = value; }
        }

	    /// Method to get or sets the help files status.
	    /// <value>true to enable help files else false.</value>
        public bool EnWindowsHelpFiles
        {
            get { return m_EnWindowsHelpFiles; }
            set { m_EnWindowsHelpFiles = value; }
        }
	    /// Method to get or sets the application info.
	    /// <value>true to enable application info else false.</value>
        public bool EnApplicationInfo
        {
            get { return m_EnApplicationInfo; }
            set { m_EnApplicationInfo = value; }
        }

	    /// Method to get or sets the application paths status.
	    /// <value>true to enable application paths else false.</value>
        public bool EnApplicationPaths
        {
            get { return m_EnApplicationPaths; }
            set { m_EnApplicationPaths = value; }
        }
	    /// Method to get or sets the application settings status.
	    /// <value>true to enable application settings else false.</value>
        public bool EnApplicationSettings
        {
            get { return m_EnApplicationSettings; }
            set { m_EnApplicationSettings = value; }
        }
	    /// Method to get or sets the recent docs status.
	    /// <value>true to enable recent docs else false.</value>
        public bool EnRecentDocs
        {
            get { return m_EnRecentDocs; }
            set { m_EnRecentDocs = value; }
        }
	    /// Method to get or sets the startup files status.
	    /// <value>true to enable startup files else false.</value>
        public bool EnStartupFiles
        {
            get { return m_EnStartupFiles; }
            set { m_EnStartupFiles = value; }
        }

	    /// Method to get or sets the system drivers status.
	    /// <value>true to enable system drivers else false.</value>
        public bool EnSystemDrivers
        {
            get { return m_EnSystemDrivers; }
            set { m_EnSystemDrivers = value; }
        }
	    /// Method to get or sets the windows fonts status.
	    /// <value>true to enable windows fonts else false.</value>
        public bool EnWindowsFonts
        {
            get { return m_EnWindowsFonts; }
            set { m_EnWindowsFonts = value; }
        }
	    /// Method to get or sets the window sounds status.
	    /// <value>true to enable window sounds else false.</value>
        public bool EnWindowsSounds
        {
            get { return m_EnWindowsSounds; }
            set { m_EnWindowsSounds = value; }
        }
	    /// Method to get or sets the section type.
	    /// <value>Section type.</value>
        public ScannerSectionType ScannerSectionTypeCur
        {
            get { return m_ScannerSectionTypeCur; }
            set { m_ScannerSectionTypeCur = value; }
        }
	    /// Method to get value of any object.
	    /// <value>Object value.</value>
        public object GetObjValue
        {
            get { return m_ObjValue; }
        }

	    /// Method to start scanning in orgenized list order.
        public void Start(ScannerSectionType eScannerSectionType, object objValue)
        {
            // The value is stored before scanning, so GetObjValue returns it to event handlers
            // while the section runs.
            this.m_ObjValue = objValue;
            this.m_ScannerSectionTypeCur = eScannerSectionType;
            switch (eScannerSectionType)
            {
                case ScannerSectionType.ActivexComObjects:
                    // m_ItemNum counts only the current section and is reset here. m_ItemNumTotal
                    // is left running across calls. For example, 3 problems in one section and 2
                    // in the next give GetItemNum 2 and GetItemNumTotal 5.
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.ActivexComObjects);
                    ScanActivexComObjects();
                    break;
                case ScannerSectionType.ApplicationInfo:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.ApplicationInfo);
                    this.ScanApplicationInfo();
                    break;
                case ScannerSectionType.ApplicationPaths:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.ApplicationPaths);
                    this.ScanApplicationPaths();
                    break;
                case ScannerSectionType.ApplicationSettings:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.ApplicationSettings);
                    this.ScanApplicationSettings();
                    break;
                case ScannerSectionType.SharedDLLs:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.SharedDLLs);
                    this.ScanSharedDLL();
                    break;
                case ScannerSectionType.StartupFiles:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.StartupFiles);
                    this.ScanStartupFiles();
                    break;
                case ScannerSectionType.HelpFiles:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.HelpFiles);
                    this.ScanWindowsHelpFiles();
                    break;
                case ScannerSectionType.SoundEvents:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.SoundEvents);
                    this.ScanWindowsSounds();
                    break;
                case ScannerSectionType.SystemDrivers:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.SystemDrivers);
                    this.ScanSystemDrivers();
                    break;
                case ScannerSectionType.HistoryList:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.HistoryList);
                    this.ScanRecentDocs();
                    break;
                case ScannerSectionType.WindowsFonts:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.WindowsFonts);
                    this.ScanWindowsFonts();
                    break;
                case ScannerSectionType.MUICache:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.MUICache);
                    this.ScanMUICache();
                    break;
                case ScannerSectionType.FilesTypes:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.FilesTypes);
                    this.ScanFilesTypes();
                    break;
                case ScannerSectionType.UserTraces:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.UserTraces);
                    this.ScanUserTrace();
                    break;
                case ScannerSectionType.EmptyRegistryKey:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.EmptyRegistryKey);
                    this.ScanEmptyRegistryKey();
                    break;
                case ScannerSectionType.InvalidTypeLib:
                    m_ItemNum = 0L;
                    m_ScannerSectionTypeCur = eScannerSectionType;
                    StartScanNewSection(ScannerSectionType.InvalidTypeLib);
                    this.ScanInvalidTypeLib();
                    break;
            }
            if (m_FinishedScanHandler != null)
	    	{
	    	    m_FinishedScanHandler(this, ScannerState.Success);
	    	}
        }

        private void StartScanNewSection(ScannerSectionType eSectionType)
        {
	    	if (m_StartNewSectionHandler != null)
	    	{
	    	    // Sends the enum member name, for example "SharedDLLs" for
	    	    // ScannerSectionType.SharedDLLs, so renaming an enum member changes what
	    	    // subscribers receive.
	    	    m_StartNewSectionHandler(eSectionType.ToString());
	    	}
        }

	    /// Method to start the scan when it is added as an item.
        public void Start()
        {
            // The scan runs on a background thread, so Start() returns at once and the process can
            // exit without waiting for it. Every event below is raised on that worker thread, so
            // Windows Forms handlers must marshal back to the UI thread before touching controls.
            m_MainThread = new Thread(new ThreadStart(this.StartScanning));
            m_MainThread.IsBackground = true;
            m_MainThread.Start();
        }

	    /// Method to stop the scan.
        public void Stop()
        {
            try
            {
                // Abort is issued only when the worker is running; Start makes it a background
                // thread, which its state also reports. A worker that is sleeping or waiting
                // reports another state and is left alone, and any exception from the check or
                // the abort is swallowed.
                if (m_MainThread != null && (m_MainThread.ThreadState & ~ThreadState.Background) == ThreadState.Running)
                {
                    m_MainThread.Abort(); // force to kill this scan
                }
            }
            catch
            {
            }
        }

	    /// Method to pause the scan.
        public void Pause()
        {
            try
            {
                // This uses the same condition and the same Abort as Stop(). The thread is ended,
                // not suspended, so a later scan needs a fresh Start().
                if (m_MainThread != null && (m_MainThread.ThreadState & ~ThreadState.Background) == ThreadState.Running)
                {
                    m_MainThread.Abort(); // force to kill this scan
                }
            }
            catch
            {
            }
        }

	    /// Method which fires the scan for all sections.
        private void StartScanning()
        {
            DateTime timeStart = System.DateTime.Now; // starting time.
            // Marks the scan as a critical region, so the host knows an abort or failure here
            // could leave shared state half-updated. It is paired with EndCriticalRegion at the
            // end of this method.
            Thread.BeginCriticalRegion();

            #region scan methods
            
            // Sections run in this fixed order, which differs from the enum order. Any exception
            // from one section skips all later sections and goes to the catch, which reports Error
            // instead of Success.
            try
            {
                // Each section runs only when its En* flag was set before Start(). Flags left
                // false cost nothing, and with no flags set the scan reports Success at once.
                if (m_EnFilesTypes)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("FilesTypes");
                    }
                    this.ScanFilesTypes();
                }

                if (m_EnMUICache)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("MUICache");
                    }
                    this.ScanMUICache();
                }

                if (m_EnSharedDll)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("SharedDLLs");
                    }
                    ScanSharedDLL();
                }
                if (m_EnActivexComObjects)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        // This name differs from the ScannerSectionType name that Start(section,
                        // value) sends ("ActivexComObjects"). A handler that matches section names
                        // must accept both forms.
                        m_StartNewSectionHandler("ActiveX/COM");
                    }
                    ScanActivexComObjects();
                }
                if (m_EnWindowsHelpFiles)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("HelpFiles");
                    }
                    ScanWindowsHelpFiles();
                }
                if (m_EnApplicationInfo)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("ApplicationInfo");
                    }
                    ScanApplicationInfo();
                }
                if (m_EnApplicationPaths)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("ApplicationPaths");
                    }
                    ScanApplicationPaths();
                }
                if (m_EnApplicationSettings)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("ApplicationSettings");
                    }
                    ScanApplicationSettings();
                }
                if (m_EnRecentDocs)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("HistoryList");
                    }
                    ScanRecentDocs();
                }
                if (m_EnStartupFiles)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("StartupFiles");
                    }
                    ScanStartupFiles();
                }
                if (m_EnSystemDrivers)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("SystemDrivers");
                    }
                    ScanSystemDrivers();
                }
                if (m_EnWindowsFonts)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("WindowsFonts");
                    }
                    ScanWindowsFonts();
                }
                if (m_EnWindowsSounds)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("SoundEvents");
                    }
                    ScanWindowsSounds();
                }
                if (m_EnUserTraces)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("UserTraces");
                    }
                    ScanUserTrace();
                }
                if (m_EnEmptyRegistryKey)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("EmptyRegistryKey");
                    }
                    ScanEmptyRegistryKey();
                }
                if (m_EnInvalidTypeLib)
                {
                    if (m_StartNewSectionHandler != null)
                    {
                        m_StartNewSectionHandler("InvalidTypeLib");
                    }
                    ScanInvalidTypeLib();
                }

                if (m_FinishedScanHandler != null)
                {
                    m_FinishedScanHandler(this, ScannerState.Success); // fires the scanner finished.
                }
            }
            catch
            {
                // The catch runs on the worker itself, which is not aborted again here, so Error is
                // reported. Another thread is aborted if alive.
                if (m_MainThread.IsAlive && m_MainThread != Thread.CurrentThread)
                {
                    m_MainThread.Abort(); // force to kill me.
                }

                if (m_FinishedScanHandler != null)
                {
                    m_FinishedScanHandler(this, ScannerState.Error); // fires the scanner finished.
                }
            }
     
            #endregion

            // This is reached only when the try or catch completes normally. A
            // ThreadAbortException raised inside them (a Stop) is rethrown by the runtime at the
            // end of the catch, which skips this line.
            Thread.EndCriticalRegion();
        }

        private void ScanFilesTypes()
        {
            // A new section scanner is created for each run, so handlers attached here do not pile
            // up across repeated scans. The scanner is dropped after Scan() returns.
            FilesTypes clsFilesType = new FilesTypes(); // Make FilesTypes class calling
            clsFilesType.UpdatePath += Section_UpdatePath;
            clsFilesType.InvalidKey += Section_InvalidKey;
            clsFilesType.StartScanPath += clsFilesTypes_StartScanPath;
            clsFilesType.Scan(); // Start Scan
        }

        /// <summary>
        /// This forwarder, like the other per-section forwarders, passes StartScanPath on only when
        /// a subscriber is attached.
        /// </summary>
        private void clsFilesTypes_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanMUICache()
        {
            MUICache clsMuiCache = new MUICache(); // Make MUICache class calling
            clsMuiCache.UpdatePath += Section_UpdatePath;
            clsMuiCache.InvalidKey += Section_InvalidKey;
            clsMuiCache.StartScanPath += clsMUICache_StartScanPath;
            clsMuiCache.Scan(); // Start Scan
        }

        private void clsMUICache_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanUserTrace()
        {
            UserTraces clsUserTraces = new UserTraces(); // Make UserTraces class calling
            clsUserTraces.UpdatePath += Section_UpdatePath;
            clsUserTraces.InvalidKey += Section_InvalidKey;
            clsUserTraces.StartScanPath += clsUserTrace_StartScanPath;
            clsUserTraces.Scan(); // Start Scan
        }

        private void clsUserTrace_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanEmptyRegistryKey()
        {
            EmptyRegistryKey clsEmptyRegistryKey = new EmptyRegistryKey(); // Make EmptyRegistryKey class calling
            clsEmptyRegistryKey.UpdatePath += Section_UpdatePath;
            clsEmptyRegistryKey.InvalidKey += Section_InvalidKey;
            clsEmptyRegistryKey.StartScanPath += clsEmptyRegistryKey_StartScanPath;
            clsEmptyRegistryKey.Scan(); // Start Scan
        }

        private void clsEmptyRegistryKey_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanInvalidTypeLib()
        {
            InvalidTypeLib clsInvalidTypeLib = new InvalidTypeLib(); // Make InvalidTypeLib class calling
            clsInvalidTypeLib.UpdatePath += Section_UpdatePath;
            clsInvalidTypeLib.InvalidKey += Section_InvalidKey;
            clsInvalidTypeLib.StartScanPath += clsInvalidTypeLib_StartScanPath;
            clsInvalidTypeLib.Scan(); // Start Scan
        }

        private void clsInvalidTypeLib_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanSharedDLL()
        {
            SharedDLL clsSharedDLLs = new SharedDLL(); // Make SharedDLL class calling
            clsSharedDLLs.UpdatePath += Section_UpdatePath;
            clsSharedDLLs.InvalidKey += Section_InvalidKey;
            clsSharedDLLs.StartScanPath += clsSharedDLLs_StartScanPath;
            clsSharedDLLs.Scan(); // Start Scan
        }

        private void clsSharedDLLs_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanWindowsHelpFiles()
        {
            WindowsHelpFiles clsWindowsHelpFiles = new WindowsHelpFiles(); // Make WindowsHelpFiles class calling
            clsWindowsHelpFiles.UpdatePath += Section_UpdatePath;
            clsWindowsHelpFiles.InvalidKey += Section_InvalidKey;
            clsWindowsHelpFiles.StartScanPath += clsWinHelpFiles_StartScanPath;
            clsWindowsHelpFiles.Scan(); // Start Scan
        }

        private void clsWinHelpFiles_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanActivexComObjects()
        {
            ActivexComObjects clsActivexComObjects = new ActivexComObjects(); // Make ActiveX/COM class calling
            clsActivexComObjects.UpdatePath += Section_UpdatePath;
            clsActivexComObjects.InvalidKey += Section_InvalidKey;
            clsActivexComObjects.StartScanPath += clsACObject_StartScanPath;
            clsActivexComObjects.Scan(); // Start Scan
        }

        private void clsACObject_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
            {
                m_StartScanPathHandler(iTotal);
            }
        }

        private void ScanApplicationInfo()
        {
            ApplicationInfo clsApplicationInfo = new ApplicationInfo(); // Make ApplicationInfo class calling
            clsApplicationInfo.UpdatePath += Section_UpdatePath;
            clsApplicationInfo.InvalidKey += Section_InvalidKey;
            clsApplicationInfo.StartScanPath += clsAppInfo_StartScanPath;
            clsApplicationInfo.Scan(); // Start Scan
        }

        private void clsAppInfo_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        /// Method to that starts the scanning of the ApplicationPaths.
        private void ScanApplicationPaths()
        {
            ApplicationPaths clsApplicationPaths = new ApplicationPaths(); // Make ApplicationPaths class calling
            clsApplicationPaths.UpdatePath += Section_UpdatePath;
            clsApplicationPaths.InvalidKey += Section_InvalidKey;
            clsApplicationPaths.StartScanPath += clsAppPath_StartScanPath;
            clsApplicationPaths.Scan(); // Start Scan
        }

        private void clsAppPath_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanApplicationSettings()
        {
            ApplicationSettings clsAppSettings = new ApplicationSettings(); // Make ApplicationSettings class calling
            clsAppSettings.UpdatePath += Section_UpdatePath;
            clsAppSettings.InvalidKey += Section_InvalidKey;
            clsAppSettings.StartScanPath += clsAppSetting_StartScanPath;
            clsAppSettings.Scan(); // Start Scan
        }

        private void clsAppSetting_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanRecentDocs()
        {
            RecentDocs clsRecDocs = new RecentDocs();
            clsRecDocs.UpdatePath += Section_UpdatePath;
            clsRecDocs.InvalidKey += Section_InvalidKey;
            clsRecDocs.StartScanPath += clsRecDocs_StartScanPath;
            clsRecDocs.Scan();
        }

        private void clsRecDocs_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        /// Method that starts the scanning of the start up files.
        private void ScanStartupFiles()
        {
            StartupFiles clsStartupFiles = new StartupFiles();
            clsStartupFiles.UpdatePath += Section_UpdatePath;
            clsStartupFiles.InvalidKey += Section_InvalidKey;
            clsStartupFiles.StartScanPath += clsStartupFiles_StartScanPath;
            clsStartupFiles.Scan();
        }

        private void clsStartupFiles_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }
        
        /// Method that starts the scanning of the system drivers.
        private void ScanSystemDrivers()
        {
            SystemDrivers clsSysDriver = new SystemDrivers();
            clsSysDriver.UpdatePath += Section_UpdatePath;
            clsSysDriver.InvalidKey += Section_InvalidKey;
            clsSysDriver.StartScanPath += clsSysDrivers_StartScanPath;
            clsSysDriver.Scan();
        }

        private void clsSysDrivers_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        /// Method that starts the scanning of the windows fonts.
        private void ScanWindowsFonts()
        {
            WindowsFonts clsWinFonts = new WindowsFonts();
            clsWinFonts.UpdatePath += Section_UpdatePath;
            clsWinFonts.InvalidKey += Section_InvalidKey;
            clsWinFonts.StartScanPath += clsWinFonts_StartScanPath;
            clsWinFonts.Scan();
        }

        private void clsWinFonts_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }

        private void ScanWindowsSounds()
        {
            WindowsSounds clsWinSounds = new WindowsSounds();
            clsWinSounds.UpdatePath += Section_UpdatePath;
            clsWinSounds.InvalidKey += Section_InvalidKey;
            clsWinSounds.StartScanPath += clsWinSounds_StartScanPath;
            clsWinSounds.Scan();
        }

        private void clsWinSounds_StartScanPath(int iTotal)
        {
            if (m_StartScanPathHandler != null)
                m_StartScanPathHandler(iTotal);
        }
        
        /// <summary>
        /// Every section scanner reports problems through this one handler. Both counters go up
        /// before the event fires, so a subscriber reading GetItemNum inside InvalidKey already
        /// sees the count including this problem.
        /// </summary>
        private void Section_InvalidKey(String strProblem, String strRegPath, String strBaseKey, String strSubKey, String strValueName)
        {
            // The counters are plain increments with no lock. They are written only on the
            // scanning thread, and readers on other threads may see a slightly stale value.
            m_ItemNum++;
            m_ItemNumTotal++;
            if (m_InvalidKeyHandler != null)
            {
                m_InvalidKeyHandler(this, strProblem, strRegPath, strBaseKey, strSubKey, strValueName);
            }
        }

        private void Section_UpdatePath(String strPath)
        {
            if (m_UpdatePathHandler != null)
            {
                m_UpdatePathHandler(strPath);
            }
        }

	    /// Method to Delete bad registry key in array list.
	    /// @param lstBadRegistryKey It is BaseKey List
	    /// @param strBackupFile It is the backupfile path
	    /// @return true if All bad registryentries are backuped and deleted.
        public Boolean StartFixProblem(List<BadRegistryKey> lstBadRegistryKey, String strBackupFile)
        {
            long dwSeqNumber;
            xmlRegistry clsXmlReg = new xmlRegistry();

            //System restore start
            SysRestore.StartRestore("xml restore", out dwSeqNumber);

            // Returns true only when all listed keys were backed up to strBackupFile and deleted.
            // An empty list is passed through unchanged.
            bool bStatus = clsXmlReg.DeleteAndCreatXml(lstBadRegistryKey, strBackupFile);

            SysRestore.EndRestore(dwSeqNumber);

            return bStatus;
        }

	    /// Method to read xml file
	    /// @return true when the file was read back into the registry
	    /// @param strFilePath File path of the xml file
        public bool StartRestore(String strFilePath)
        {
	        long dwSeqNumber;

            //System restore start
	        SysRestore.StartRestore("xml read", out dwSeqNumber);

            Boolean isRead = xmlReg.loadAsXml(xmlReader, strFilePath);

            SysRestore.EndRestore(dwSeqNumber);

            return isRead;
        }

	    /// Method to convert a file size to string
	    /// @param Length File size
	    /// @return Return a file size
        public String ConvertFileSizeToString(long Length)
        {
	        // The long is narrowed to uint, so sizes of 4 GiB or more wrap around. For example,
	        // 5,000,000,000 bytes is formatted as 705,032,704 bytes, and negative lengths become
	        // large positive values.
	        return Utils.ConvertSizeToString((uint)Length);
        }

        /// <summary>
        /// Member names are sent as section names by Start(section, value) through ToString, so
        /// they act as part of the event contract.
        /// </summary>
        public enum ScannerSectionType
        {
            None,
            ActivexComObjects,
            ApplicationInfo,
            ApplicationPaths,
            ApplicationSettings,
            SharedDLLs,
            StartupFiles,
            HelpFiles,
            SoundEvents,
            SystemDrivers,
            HistoryList,
            WindowsFonts,
            FilesTypes,
            MUICache,
            UserTraces,
            EmptyRegistryKey,
            InvalidTypeLib
        }

        /// <summary>
        /// Only Success and Error are raised by the code shown. The other states are available for
        /// callers to track their own view of the scan.
        /// </summary>
        public enum ScannerState
        {
            None,      // default value
            Running,   // after scanner started.
            Stop,      // scanner stopped.
            Pause,     // scanner paused
            Cleaning,  // cleaning data
            Success,   // scanner finished successfully
            Error      // scanner finished with errors.
        }

        /// @see RegScanner.Scanner.UpdateScannerPathDelegate#UpdatePath
        public delegate void UpdateScannerPathDelegate(String strPath);
        /// @see RegScanner.Scanner.InvalidKeyDelegate#InvalidKey
        public delegate void InvalidKeyDelegate(Scanner scanner, String strProblem, String strRegPath, String strBaseKey, String strSubKey, String strValueName);
        /// @see RegScanner.Scanner.StartNewSectionDelegate#StartNewSection
        public delegate void StartNewSectionDelegate(String strSectionName);
        /// @see RegScanner.Scanner.FinishedScanDelegate#FinishedScan
        public delegate void FinishedScanDelegate(Scanner clsScanner, ScannerState scannerState);
        /// @see RegScanner.Scanner.RecycleReaderDelegate#RecycleReader
        public delegate void RecycleReaderDelegate(Scanner regScanner);
        /// @see RegScanner.Scanner.StartScanPathDelegate#StartScanPath
        public delegate void StartScanPathDelegate(int iTotal);

    }

}
