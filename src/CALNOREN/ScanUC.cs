/*
 * Hosts the registry scan page: the user picks sections in scanItem1, a background thread runs a
 * RegScanner.Scanner over each checked section, and the scanner's events feed per-section counts,
 * a progress bar, the error total, a moving triangle marker and a result table. That table
 * (m_ScanResultView) is the shared state for the whole flow; it is cleared before each scan and
 * after a stop, clean or rescan, and the same view is handed to the result and cleaning forms. The
 * button states move through BeforeScanningState, then one of the finished or break states, then
 * CleanRubbishState or btnReScan_Click. Cleaning is gated on CMM.RegisterUser, and the static
 * m_TotalErrorsNum carries the last total into the registration and cleaning steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using RegScanner;

namespace CALNOREN
{
    public partial class ScanUC : UserControlTab
    {
        private enum ScannerState
        {
            None = 0,
            Running = 1,
            Stop = 2,
            Pause = 3,
            Cleaning = 4,
        }

        /// <summary>
        /// Raised on the UI thread after a scan that was neither stopped nor failed, with the
        /// finish time text and the error total.
        /// </summary>
        public event FinishScanDelegate FinishScan;        //扫描完成时触发事件
        public event FinishCleanDelegate FinishClean;        //清除完成时触发事件
        public event ShowRegFormDelegate ShowRegForm;        //弹出注册窗口事件

        /// <summary>
        /// Created anew on each start; btnStop_Click suspends, resumes and aborts it, so it must be
        /// set before the stop button can be used.
        /// </summary>
        private Thread m_ScanThread = null;
        /// <summary>
        /// Pairs each section check box with the section type it scans; parallel lists indexed
        /// alike. Built in OnLoad.
        /// </summary>
        private List<Scanner.ScannerSectionType> m_ScannerSectionType = null;
        private Scanner m_RegScanner;
        private ScanItemCollection m_ScanItemCollection;

        private ButtonAdv btnStartScan;
        private ButtonAdv btnClean;
        private CheckBoxAdv chkSelectAll;
        private PanelEx panRegistryStatus;

        #region 变量定义
        /// <summary>
        /// X offset in pixels of the triangle drawn in panRegistryStatus_Paint; SetStateStep sets
        /// it to one pixel per three errors.
        /// </summary>
        public Point m_PointStateLocation = new Point(30, 136);
        public int m_StepWidth = 0;                              //状态三角形偏移
        /// <summary>
        /// Static, so every ScanUC instance shares one count; set at the end of a completed scan
        /// and lowered by one per cleaned item.
        /// </summary>
        public static int m_TotalErrorsNum = 0;                  //注册表总错误数
        /// <summary>
        /// DefaultView of the table built in OnLoad; one row per invalid key reported by the
        /// scanner.
        /// </summary>
        private DataView m_ScanResultView = null;                //扫描结果集
        private SolidBrush m_BrushText = new SolidBrush(Color.Black);//字体颜色画刷
        //panScanning 必须属性
        private int m_ScanItemCount = 0;
        /// <summary>
        /// Counts StartScanPath calls within the current section; reset before each section, so the
        /// progress bar restarts for every section.
        /// </summary>
        private int m_StepTotal = 0;                             //已扫描条目
        /// <summary>
        /// Percentage from 0 to 100 read by panScanning_Paint to size the filled part of the bar.
        /// </summary>
        private float m_ProgressPos = 0;                         //进度条位置
        /// <summary>
        /// Written from the scan thread in m_RegScanner_UpdatePath and drawn by panScanning_Paint.
        /// </summary>
        private string m_ScanningPath;                           //正在扫描路径
        //panScanning 必须画刷
        private SolidBrush m_ScanningBrush = new SolidBrush(Color.Black);
        private SolidBrush m_ScanningBrush2 = new SolidBrush(Color.FromArgb(63, 196, 49));
        private Pen myPen = new Pen(Color.Gray);
        private LinearGradientMode mode = LinearGradientMode.Vertical;
        #endregion

        private PanelScanning panScanning;
        /// <summary>
        /// Backing field for AutoCleanErrors; btnClean_Click clears it once a registered user's
        /// automatic clean starts, so it applies to one scan only.
        /// </summary>
        private bool m_AutoCleanErrors = false;
        private ScanItem scanItem1;
        private ButtonLabel btnStop;
        private Label labErrors;
        private Label labRegStatus;
        private LineAdv lineAdv1;
        private LineAdv lineAdv2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Label labTotalErrors;
        private ButtonAdvB btnViewDetail;
        private ButtonAdvB btnReScan;
        private Label labLow;
        private Label labHigh;
        private Label labModerate;
        private System.Windows.Forms.Panel panDangerLevel;
        private System.Windows.Forms.Label labDesc;
        private System.Windows.Forms.PictureBox picLevel;
        private System.Windows.Forms.Label labDamageLevel;
        private System.Windows.Forms.Label labLevelTitle;
        private System.Windows.Forms.Label labLevelDesc;
        private Label labNeedRepair;

        /// <summary>
        /// 扫描完成后自动清除
        /// </summary>
        public bool AutoCleanErrors
        {
            // When true, a scan that ends with errors goes straight into btnClean_Click and opens
            // the cleaning form in auto-close mode.
            get { return m_AutoCleanErrors; }
            set { m_AutoCleanErrors = value; }
        }

        #region BadItemCollection
        private class BadItemCollection
        {
            public string SectionName;
            public Control Item;

            public BadItemCollection()
            {
            }
        }
        private BadItemCollection badItem = new BadItemCollection();
        #endregion

        #region ScanItemCollection
        /// <summary>
        /// 扫描项 集合类
        /// </summary>
        private class ScanItemCollection
        {
            /// <summary>
            /// 项的CheckBox列表
            /// </summary>
            public List<CheckBoxScan> CheckBoxScanList;

            /// <summary>
            /// 扫描段落列表
            /// </summary>
            public List<Scanner.ScannerSectionType> SectionList;

            /// <summary>
            /// Both lists start empty and are changed only together by Add and Clear, so index i
            /// always names the same check box and section.
            /// </summary>
            public ScanItemCollection()
            {
                CheckBoxScanList = new List<CheckBoxScan>();
                SectionList = new List<Scanner.ScannerSectionType>();
            }

            /// <summary>
            /// 添加一个项目及扫描段落到集合中
            /// </summary>
            /// <param name="chkCheckBoxScan">显示扫描进度状态的CheckBox</param>
            /// <param name="sstItem">项目代表的段落</param>
            public void Add(CheckBoxScan chkCheckBoxScan, Scanner.ScannerSectionType sstItem)
            {
                this.CheckBoxScanList.Add(chkCheckBoxScan);
                this.SectionList.Add(sstItem);
            }

            /// <summary>
            /// 清除集合中保存的数据
            /// </summary>
            public void Clear()
            {
                this.CheckBoxScanList.Clear();
                this.SectionList.Clear();
            }

            /// <summary>
            /// Read from the check box list; equal to the section list count because Add and Clear
            /// touch both.
            /// </summary>
            public int Count
            {
                get
                {
                    return this.CheckBoxScanList.Count;
                }
            }
        }
        #endregion


        public ScanUC()
        {
            // The localized texts set next must exist before OnLoad copies them into each
            // CheckBoxScan's OriginalText.
            InitializeComponent();
            // This is a static setting, so it switches off the cross-thread control check for
            // every control in the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false; 

            #region 语言包
            InitControlLan();
            #endregion
        }

        #region 语言包
        /// <summary>
        /// Replaces control texts with Language strings looked up by control Name. It walks the
        /// top-level controls of the listed types, the check boxes inside scanItem1, the labels in
        /// panRegistryStatus and every control in panDangerLevel; btnStop sits inside panScanning
        /// and so is set by name on its own.
        /// </summary>
        private void InitControlLan()
        {
            foreach (Control co in this.Controls)
            {
                if (co is Label || co is System.Windows.Forms.Label || co is CheckBoxAdv || co is ButtonAdvB || co is CheckBoxScan)
                {
                    co.Text = Language.GetStringScanUC(co.Name);
                }
            }
            btnStop.Text = Language.GetStringScanUC(btnStop.Name);

            foreach (Control coScanItem in scanItem1.Controls)
            {
                if (coScanItem is CheckBoxScan)
                {
                    coScanItem.Text = Language.GetStringScanUC(coScanItem.Name);
                }
            }

            foreach (Control tempControl in panRegistryStatus.Controls)
            {
                if (tempControl is Label || tempControl is System.Windows.Forms.Label || tempControl is CheckBoxAdv || tempControl is ButtonAdvB || tempControl is CheckBoxScan)
                {
                    tempControl.Text = Language.GetStringScanUC(tempControl.Name);
                }
            }

            foreach (Control co in panDangerLevel.Controls)
            {
                co.Text = Language.GetStringScanUC(co.Name);
            }
        }
        #endregion

        #region Load
        /// <summary>
        /// Runs once when the control loads: it records the base section texts, wires selection to
        /// the start button, selects every section, builds the section collection and creates the
        /// empty result table.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitScanItemOriginalText(); //初始化所有项目的原始文本
            this.m_ScannerSectionType = new List<Scanner.ScannerSectionType>();

            // btnStartScan is disabled in the designer and is enabled only through this handler.
            scanItem1.SelectItem += new ScanItem.SelectItemDelegate(scanItem1_SelectItem);
            scanItem1.SelectAll(true);

            m_ScanItemCollection = new ScanItemCollection();
            this.AddScanItemToCollection();

            DataTable myScanResultTable = new DataTable();
            DataColumn myDataColumn = new DataColumn();
            myScanResultTable.Columns.Add("Selected", typeof(bool));
            myScanResultTable.Columns.Add("SectionName", typeof(string));
            myScanResultTable.Columns.Add("Problem", typeof(string));
            myScanResultTable.Columns.Add("RegPath", typeof(string));
            myScanResultTable.Columns.Add("BaseKey", typeof(string));
            myScanResultTable.Columns.Add("SubKey", typeof(string));
            myScanResultTable.Columns.Add("FileName", typeof(string));
            // These column names are the keys filled in m_RegScanner_InvalidKey. The result and
            // cleaning forms read the same view.
            this.m_ScanResultView = myScanResultTable.DefaultView;

            base.OnLoad(e);
        }

        /// <summary>
        /// Enables the start button while at least one section is selected, as reported by
        /// scanItem1.
        /// </summary>
        private void scanItem1_SelectItem(bool bSelected)
        {
            btnStartScan.Enabled = bSelected;
        }

        /// <summary>
        /// 初始化所有项目的原始文本
        /// </summary>
        private void InitScanItemOriginalText()
        {
            // Only controls whose exact type is CheckBoxScan are matched; a subclass of it would
            // keep no OriginalText. The saved text is the base that later gets a "[count]" suffix.
            foreach (Control myControl in scanItem1.Controls)
            {
                if (typeof(CheckBoxScan).Equals(myControl.GetType()))
                {
                    ((CheckBoxScan)myControl).OriginalText = myControl.Text;
                }
            } 
        }
        #endregion

        #region 开始扫描  btnStartScan_Click
        /// <summary>
        /// Public so other code can start a scan. With no section selected nothing happens;
        /// otherwise the page switches to its scanning look and ScanRegistry runs on a background
        /// thread, so the thread does not keep the process alive.
        /// </summary>
        public void btnStartScan_Click(object sender, EventArgs e)
        {
            m_ScanItemCount = scanItem1.SelectedItemCount;
            if (m_ScanItemCount > 0)
            {
                //1。清除结果集
                //2。清除状态Image
                //3。改变状态
                BeforeScanningState();

                //开始扫描
                this.m_ScanThread = new Thread(this.ScanRegistry);
                this.m_ScanThread.IsBackground = true;
                this.m_ScanThread.Start();
            }
        }
        #endregion

        #region AddScanItemToCollection
        /// <summary>
        /// 添加扫描时项目到集合中
        /// </summary>
        /// <returns></returns>
        private int AddScanItemToCollection()
        {
            // Cleared first so that a second call does not leave duplicate pairs.
            m_ScanItemCollection.Clear();

            // Sixteen pairs; ScanRegistry scans the checked ones in this order.
            m_ScanItemCollection.Add(scanItem1.chkActivexComObjects, Scanner.ScannerSectionType.ActivexComObjects);
            m_ScanItemCollection.Add(scanItem1.chkApplicationInfo, Scanner.ScannerSectionType.ApplicationInfo);
            m_ScanItemCollection.Add(scanItem1.chkApplicationPaths, Scanner.ScannerSectionType.ApplicationPaths);
            m_ScanItemCollection.Add(scanItem1.chkApplicationSettings, Scanner.ScannerSectionType.ApplicationSettings);
            m_ScanItemCollection.Add(scanItem1.chkSharedDLLs, Scanner.ScannerSectionType.SharedDLLs);
            m_ScanItemCollection.Add(scanItem1.chkStartupFiles, Scanner.ScannerSectionType.StartupFiles);
            m_ScanItemCollection.Add(scanItem1.chkHelpFiles, Scanner.ScannerSectionType.HelpFiles);
            m_ScanItemCollection.Add(scanItem1.chkSoundEvents, Scanner.ScannerSectionType.SoundEvents);
            m_ScanItemCollection.Add(scanItem1.chkSystemDrivers, Scanner.ScannerSectionType.SystemDrivers);
            m_ScanItemCollection.Add(scanItem1.chkHistoryList, Scanner.ScannerSectionType.HistoryList);
            m_ScanItemCollection.Add(scanItem1.chkWindowsFonts, Scanner.ScannerSectionType.WindowsFonts);
            m_ScanItemCollection.Add(scanItem1.chkFilesTypes, Scanner.ScannerSectionType.FilesTypes);
            m_ScanItemCollection.Add(scanItem1.chkInvalidMUICache, Scanner.ScannerSectionType.MUICache);
            m_ScanItemCollection.Add(scanItem1.chkUserTraces, Scanner.ScannerSectionType.UserTraces);
            m_ScanItemCollection.Add(scanItem1.chkEmptyRegistryKey, Scanner.ScannerSectionType.EmptyRegistryKey);
            m_ScanItemCollection.Add(scanItem1.chkInvalidTypeLib, Scanner.ScannerSectionType.InvalidTypeLib);

            // For the sixteen adds above this is 16.
            return m_ScanItemCollection.Count;
        }
        #endregion

        #region 扫描注册表  ScanRegistry
        /// <summary>
        /// 扫描注册表
        /// </summary>
        private void ScanRegistry()
        {
            // Flag shared with other code through CMM; the finally block sets it back to false on
            // success, failure or abort.
            CMM.IsBeingScan = true;

            try
            {
                // Controls are set on the UI thread: the scan thread hands each update over. A
                // stop aborts this thread, so the updates stand inside the try.
                this.Invoke(new MethodInvoker(delegate
                {
                    Work(WorkState.Running);

                    m_StepWidth = 0;
                    SetStateStep(0);
                }));
                // A new Scanner per run, so event handlers from an earlier run are not attached to
                // it.
                this.m_RegScanner = new Scanner();
                this.m_RegScanner.FinishedScan += new Scanner.FinishedScanDelegate(m_RegScanner_FinishedScan);
                this.m_RegScanner.UpdatePath += new Scanner.UpdateScannerPathDelegate(m_RegScanner_UpdatePath);
                this.m_RegScanner.InvalidKey += new Scanner.InvalidKeyDelegate(m_RegScanner_InvalidKey);
       
                this.m_RegScanner.StartScanPath += new Scanner.StartScanPathDelegate(m_RegScanner_StartScanPath);

                // Sections run one after another in collection order; a section is skipped when
                // its box is unchecked at this moment.
                for (int i = 0; i < m_ScanItemCollection.Count; i++)
                {
                    if (m_ScanItemCollection.CheckBoxScanList[i].Checked)
                    {
                        // Invoke blocks until the working image is shown, so it appears before
                        // that section's scan starts.
                        this.Invoke(new MethodInvoker(m_ScanItemCollection.CheckBoxScanList[i].ShowWorkingImg));

                        m_StepTotal = 0;

                        // The check box is passed along and comes back through GetObjValue in the
                        // FinishedScan and InvalidKey handlers.
                        this.m_RegScanner.Start(m_ScanItemCollection.SectionList[i],
                         m_ScanItemCollection.CheckBoxScanList[i]);
                    }
                }
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // This runs after the loop, so it sees the total over all scanned sections and
                    // picks the clean-button or start-button layout.
                    if (m_RegScanner.GetItemNumTotal > 0)
                    {
                        FinishedScanningWithRubbishState();
                    }
                    else
                    {
                        FinishedScanningWithoutRubbishState();
                    }
                }));
            }
            catch
            { 
                // A section that throws ends the scan as a stop does: the partial results are
                // dropped and no finish is reported.
                this.BeginInvoke(new MethodInvoker(this.BreakScanningState));
                return;
            }
            finally
            {
                // Queued, not waited for: an aborted thread cannot wait here.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    scanItem1.Enabled = true;
                    chkSelectAll.Enabled = true;
                    // Queued after the finish layout above, so the item list and select-all are
                    // re-enabled once the state has been chosen.
                    Work(WorkState.Finished);
                }));
                CMM.IsBeingScan = false;
            }

            //记录本次扫描表错误数
            m_TotalErrorsNum = Convert.ToInt32(m_RegScanner.GetItemNumTotal);
            string lastScanTime = System.DateTime.Now.ToString();

            //扫描完成时触发事件
            if (FinishScan != null)
            {
                // Invoke runs the subscribers on the UI thread and holds the scan thread until
                // they return. Both this count and m_TotalErrorsNum come from the same scanner
                // total.
                this.Invoke(FinishScan, lastScanTime, Convert.ToInt32(m_RegScanner.GetItemNumTotal));
            }
        }
        #endregion

        #region 扫描时各种事件
        /// <summary>
        /// Turns path starts into a percentage for the current section. Example: iTotal 40, 10th
        /// call gives 10 / 40 * 100 = 25. Calls past iTotal stay at 100, and an iTotal of 0 also
        /// gives 100 on the first call, so no division by zero is reached. The bar is only
        /// repainted through UpdatePath.
        /// </summary>
        private void m_RegScanner_StartScanPath(int iTotal)
        {
            m_StepTotal++;
            
            if (m_StepTotal > iTotal)
            {
                m_ProgressPos = 100;
            }
            else
            {
                m_ProgressPos = (float)m_StepTotal / iTotal * 100;
            }
        }
        /// <summary>
        /// 开始扫描新段落
        /// </summary>
        /// <param name="strSectionName">段落代表的项</param>
        private void m_RegScanner_StartNewSection(string strSectionName)
        {
            
        }

        /// <summary>
        /// Called once a section ends; re-entered on the UI thread through Invoke when raised from
        /// the scan thread. The box text becomes OriginalText plus the section count, e.g.
        /// "Fonts[4]", and the image shows danger for one or more errors, safety for zero.
        /// </summary>
        private void m_RegScanner_FinishedScan(RegScanner.Scanner clsScanner, RegScanner.Scanner.ScannerState scannerState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Scanner.FinishedScanDelegate(m_RegScanner_FinishedScan), clsScanner, scannerState);
                return;
            }
            CheckBoxScan currCheckBox = (CheckBoxScan)clsScanner.GetObjValue;
            currCheckBox.Text = currCheckBox.OriginalText + "[" + clsScanner.GetItemNum.ToString() + "]";

            if (clsScanner.GetItemNum > 0)
            {
                currCheckBox.ShowDangerImg();
            }
            else
            {
                currCheckBox.ShowSafetyImg();
            }
        }

        /// <summary>
        /// 当扫描每一项时的更新路径触发
        /// </summary>
        /// <param name="strPath"></param>
        private void m_RegScanner_UpdatePath(string strPath)
        {
            // The field is set from the scan thread; the repaint is only queued, so several
            // updates may draw just the newest path.
            this.m_ScanningPath = "正在扫描 : " + strPath;
            panScanning.BeginInvoke(new MethodInvoker(panScanning.Invalidate));
        }
        /// <summary>
        /// Draws the path text, an outline 329 px wide and a green fill whose width is
        /// m_ProgressPos scaled to 326 px. Example: 50% gives a fill 163 px wide starting at x
        /// 51.5.
        /// </summary>
        private void panScanning_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.DrawString(this.m_ScanningPath, this.Font, this.m_ScanningBrush, new Rectangle(52, 24, 392, 45));
            g.DrawRectangle(this.myPen, 50, 1, 329, 17);
            // At 0% the fill is skipped, since a LinearGradientBrush cannot be built on a
            // rectangle of zero width.
            if (m_ProgressPos * 326f / 100 == 0)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Color left = Color.FromArgb(88, 225, 75);
            Color foreColor = Color.FromArgb(42, 171, 27);
            RectangleF rect = new RectangleF(51.5f, 3, m_ProgressPos * 326f / 100, 13.5f);
            using (LinearGradientBrush myBrush = new LinearGradientBrush(rect, left, foreColor, mode))
                g.FillRectangle(myBrush, rect);
        }

        /// <summary>
        /// 当扫描时发现无效键时触发
        /// </summary>
        /// <param name="strProblem">出现的问题</param>
        /// <param name="strRegPath">出现问题的注册表全路径</param>
        /// <param name="strBaseKey">基键</param>
        /// <param name="strSubKey">子键</param>
        /// <param name="strValueName">值名称</param>
        private void m_RegScanner_InvalidKey(RegScanner.Scanner clsScanner, string strProblem, string strRegPath, string strBaseKey, string strSubKey, string strValueName)
        {
            // Runs on the UI thread; calls from the scan thread are re-sent through Invoke and
            // wait until the row is added.
            if (this.InvokeRequired)
            {
                this.Invoke(new Scanner.InvalidKeyDelegate(m_RegScanner_InvalidKey), clsScanner, strProblem, strRegPath, strBaseKey, strSubKey, strValueName);
                return;
            }
            CheckBoxScan currCheckBox = (CheckBoxScan)clsScanner.GetObjValue;
            currCheckBox.Text = currCheckBox.OriginalText + "[" + clsScanner.GetItemNum.ToString() + "]";
            // The total covers all sections so far, while the box text above shows only the
            // current section's count.
            labTotalErrors.Text = clsScanner.GetItemNumTotal.ToString();
            SetStateStep(Convert.ToInt32(clsScanner.GetItemNumTotal));

            // AddNew plus EndEdit commits the row to the underlying table; Selected starts true so
            // every found item is marked for cleaning.
            DataRowView myDataRowView = m_ScanResultView.AddNew();
            myDataRowView["Selected"] = true;
            myDataRowView["SectionName"] = clsScanner.ScannerSectionTypeCur.ToString();
            myDataRowView["Problem"] = strProblem;
            myDataRowView["RegPath"] = strRegPath;
            myDataRowView["BaseKey"] = strBaseKey;
            myDataRowView["SubKey"] = strSubKey;
            myDataRowView["FileName"] = strValueName;
            myDataRowView.EndEdit();
        }
        #endregion

        /// <summary>
        /// Moves the triangle only on multiples of three below 450 errors. Example: 9 errors gives
        /// an offset of 3 and a repaint; 10 leaves it as is; 450 gives 150, which is not below 150,
        /// so the marker stays at 149.
        /// </summary>
        private void SetStateStep(int iTotalErrorsNum)
        {
            //每3项移动一次状态三角形
            if (iTotalErrorsNum % 3 == 0 && (iTotalErrorsNum / 3) < 150)
            {
                m_StepWidth = (iTotalErrorsNum / 3);
                panRegistryStatus.Invalidate();
            }
        }

        #region 停止扫描
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The scan thread is paused while the confirmation box is up, so no new rows arrive
            // while the user decides.
            this.m_ScanThread.Suspend(); //暂停扫描

            // Queued so the click handler returns before the modal box opens.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                if (MessageBox.Show(Language.GetStringScanUC("strReconfirm"),
                     "CalnorenDefence:", MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Resumed before Abort because aborting a suspended thread raises
                    // ThreadStateException in the caller.
                    m_ScanThread.Resume(); //恢复线程后中止
                    this.m_ScanThread.Abort();
                    // Drops partial results and restores the start button; ScanRegistry's finally
                    // re-enables the item list.
                    this.BreakScanningState();
                }
                else
                {
                    m_ScanThread.Resume();//继续扫描
                }

            }));
        }
        #endregion

        #region 工作状态切换
        /// <summary>
        /// 当开始扫描时改变的状态
        /// </summary>
        private void BeforeScanningState()
        {
            // Old results are removed so the new scan's rows are not mixed with them.
            this.m_ScanResultView.Table.Rows.Clear();
            btnViewDetail.Enabled = false;

            panScanning.Show();
            btnStartScan.Hide();
            btnClean.Hide();

            // Selection is locked during the scan; ScanRegistry's finally unlocks it.
            this.scanItem1.Enabled = false;
            this.chkSelectAll.Enabled = false;
            btnReScan.Enabled = false;
        }

        /// <summary>
        /// 当扫描被中止时改变的状态
        /// </summary>
        private void BreakScanningState()
        {
            this.m_ScanResultView.Table.Rows.Clear();
            btnViewDetail.Enabled = false;

            btnStartScan.Show();
            panScanning.Hide();
            btnClean.Enabled = false;

            this.scanItem1.Enabled = true;
            // Clears the per-section texts and images left by the aborted scan.
            this.scanItem1.ResetItem();
        }

        /// <summary>
        /// 当扫描完成且有垃圾时改变的状态
        /// </summary>
        private void FinishedScanningWithRubbishState()
        {
            // btnStartScan stays hidden from BeforeScanningState, so the clean button takes its
            // place at the same location.
            this.btnClean.Show();
            panScanning.Hide();
            btnViewDetail.Enabled = true;
            btnReScan.Enabled = true;

            if (AutoCleanErrors) //优化清除
            {
                // With null sender and args this takes the same path as a user click, including
                // the registration check.
                btnClean_Click(null, null);
            }
        }

        /// <summary>
        /// No errors: the start button returns and the view-detail button stays disabled from
        /// BeforeScanningState.
        /// </summary>
        private void FinishedScanningWithoutRubbishState()
        {
            btnStartScan.Show();
            panScanning.Hide();
            btnReScan.Enabled = true;
        }

        /// <summary>
        /// Signature of FinishScan: finish time as text and the scan's error total.
        /// </summary>
        public delegate void FinishScanDelegate(string lastScanTime, int iErrorNum);

        public delegate void FinishCleanDelegate(int iCleanNum);

        public delegate void ShowRegFormDelegate(int iCleanNum);

        /// <summary>
        /// 当清除垃圾后改变的状态
        /// </summary>
        private void CleanRubbishState()
        {
            // Runs after the cleaning form closes, whatever the form did, and returns the page to
            // its pre-scan look.
            this.m_ScanResultView.Table.Rows.Clear();

            btnStartScan.Show();
            btnClean.Hide();
            btnViewDetail.Enabled = false;
            btnReScan.Enabled = false;

            this.scanItem1.ResetItem();
        }
        #endregion

        #region 按钮
        /// <summary>
        /// 全选和反选事件
        /// </summary>
        private void chkSelectAll_CheckedChange(EventArgs e)
        {
            // Applies the select-all box to every section; selection changes then reach
            // btnStartScan through scanItem1_SelectItem.
            this.scanItem1.SelectAll(chkSelectAll.Checked);
        }

        /// <summary>
        /// 查看清除项
        /// </summary>
        private void btnViewDetail_Click(object sender, EventArgs e)
        {
            // The form gets the same view, so its changes to rows or Selected flags are what the
            // cleaning form sees next. OK goes on to the manual cleaning form.
            ScanResultForm myForm = new ScanResultForm(this.m_ScanResultView);
            if (myForm.ShowDialog() == DialogResult.OK)
            {//查看清除垃圾
                this.ShowCleanRegRubbishForm(false);
            }
        }

        /// <summary>
        /// 清除注册表垃圾
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            // Only registered users reach the cleaning form; others get the registration path with
            // the last scan's error total.
            if (CMM.RegisterUser)
            {
                //直接清除垃圾
                if (m_AutoCleanErrors)
                {
                    // Cleared before opening the form so the next scan does not clean by itself.
                    this.m_AutoCleanErrors = false; //直接清除垃圾
                    this.ShowCleanRegRubbishForm(true);
                }
                else
                {
                    this.ShowCleanRegRubbishForm(false);
                }
            }
            else
            {
                if (ShowRegForm != null)
                {
                    ShowRegForm(m_TotalErrorsNum);
                }
                else
                {
                    // Fallback used when no ShowRegForm subscriber exists: a modal registration
                    // window.
                    RegisterForm frmRegisterForm = new RegisterForm();
                    frmRegisterForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 弹出 清理中心 窗口
        /// </summary>
        /// <param name="bAutoCloseForm">是否自动关闭窗口</param>
        private void ShowCleanRegRubbishForm(bool bAutoCloseForm)
        {
            // Both branches attach the same two handlers and differ only in the constructor;
            // ShowDialog blocks, so CleanRubbishState runs after the form closes.
            CleanRegRubbishForm myForm;
            if (bAutoCloseForm)
            {
                 myForm = new CleanRegRubbishForm(this.m_ScanResultView, bAutoCloseForm);
                 myForm.FinishRegClean += new CleanRegRubbishForm.FinishRegCleanDelegate(frmCleanRegRubbishForm_FinishRegClean);
                 myForm.UpdateCleanState += new CleanRegRubbishForm.UpdateCleanStateDelegate(frmCleanRegRubbishForm_UpdateCleanState);
                 myForm.ShowDialog();
                
                 //清除完成后的外观状态
                 this.CleanRubbishState();
            }
            else
            {
                myForm = new CleanRegRubbishForm(this.m_ScanResultView);
                myForm.FinishRegClean += new CleanRegRubbishForm.FinishRegCleanDelegate(frmCleanRegRubbishForm_FinishRegClean);
                myForm.UpdateCleanState += new CleanRegRubbishForm.UpdateCleanStateDelegate(frmCleanRegRubbishForm_UpdateCleanState);
                myForm.ShowDialog();

                //清除完成后的外观状态
                this.CleanRubbishState();
            }
        }
        /// <summary>
        /// Called once per cleaned item: the shared count drops by one and the label and triangle
        /// follow. Example: 10 becomes 9, and SetStateStep(9) moves the triangle to offset 3.
        /// </summary>
        private void frmCleanRegRubbishForm_UpdateCleanState()
        {
            m_TotalErrorsNum--;

            labTotalErrors.Text = m_TotalErrorsNum.ToString();
            SetStateStep(m_TotalErrorsNum);
        }
        /// <summary>
        /// Passes the cleaned count on to FinishClean subscribers, if any.
        /// </summary>
        private void frmCleanRegRubbishForm_FinishRegClean(int iCleanNum)
        {
            if (FinishClean != null)
            {
                FinishClean(iCleanNum);     
            }
        }

        /// <summary>
        /// 重新扫描
        /// </summary>
        private void btnReScan_Click(object sender, EventArgs e)
        {
            // Returns the page to the pre-scan look without starting a scan; the user presses the
            // start button again.
            this.m_ScanResultView.Table.Rows.Clear();
            labTotalErrors.Text = "0";

            btnStartScan.Show();
            btnClean.Hide();
            btnViewDetail.Enabled = false;
            btnReScan.Enabled = false;

            this.scanItem1.ResetItem();
            m_StepWidth = 0;
            // SetStateStep(0) passes both tests, so the offset is zero and the panel repaints.
            SetStateStep(0);
        }
        #endregion

        #region 画三角形  panRegistryStatus_Paint
        /// <summary>
        /// Draws a downward triangle with sides of 10 px: top corners at x 33 and 43 plus the
        /// offset at y 163, and the tip at 163 + 5√3 ≈ 171.7. Offsets from 0 to 149 move it right
        /// along the level bar.
        /// </summary>
        private void panRegistryStatus_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            PointF pointf1 = new PointF(33 + m_StepWidth, 163);
            PointF pointf2 = new PointF(38 + m_StepWidth, (float)Math.Sqrt(3) * 5 + 163);
            PointF pointf3 = new PointF(43 + m_StepWidth, 163);
            using (SolidBrush myBrush = new SolidBrush(Color.Brown))
                g.FillPolygon(myBrush, new PointF[] { pointf1, pointf2, pointf3 });
        }
        #endregion

        #region 红绿警示区  mouse
        /// <summary>
        /// Hovering the level icon shows the dark description panel; leaving hides it.
        /// </summary>
        private void picLevel_MouseEnter(object sender, EventArgs e)
        {
            panDangerLevel.Visible = true;
        }
        private void picLevel_MouseLeave(object sender, EventArgs e)
        {
            panDangerLevel.Visible = false;
        }
        #endregion 

    }
}
