/*
 * A tab page that summarizes registry scan, optimization and backup history, forwards its action
 * buttons to the host, and checks for application updates. The constructor loads saved user
 * options into an OverView object and paints them through RefreshView. The page then relabels
 * every control from the language tables. On Load a one-shot timer starts either a full update
 * check or a quiet connectivity probe. Updater and probe results come back through BeginInvoke, so
 * all control changes happen on the UI thread. A successful update may launch the external updater
 * and close the application.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;

namespace CALNOREN
{
    /// <summary>
    /// Scan, Optimize and Backup do not act here: they raise ButtonClickEvent for the host to
    /// handle. Scheduling, registration and updates are handled inside the control.
    /// </summary>
    public class OverviewUC : UserControlTab
    {

        /// <summary>
        /// 控件点击的委托
        /// </summary>
        /// <param name="strButtonName"></param>
        public delegate void ButtonClickDelegate(string strButtonName);

        /// <summary>
        /// 控件点击的事件
        /// </summary>
        public event ButtonClickDelegate ButtonClickEvent
        {
            // Subscribers are stored in m_ButtonClick, which stays null while nobody is subscribed;
            // every raise below checks for null first.
            add { m_ButtonClick += value; }
            remove { m_ButtonClick -= value; }
        }

        private Pen m_PenDotted;
        private Color m_LineColor = Color.Gray;

        /// <summary>
        /// Backing delegate for ButtonClickEvent; it receives the Name of the clicked button, such
        /// as btnScan.
        /// </summary>
        private ButtonClickDelegate m_ButtonClick = null;
        /// <summary>
        /// Snapshot of the saved history that RefreshView renders; InfoView exposes it so callers
        /// can change the fields and then call RefreshView again.
        /// </summary>
        private OverView m_InfoView = null;

        /// <summary>
        /// OverView 实例
        /// </summary>
        public OverView InfoView
        {
            get { return m_InfoView; }
        }

        /// <summary>
        /// OverviewUC
        /// </summary>
        public OverviewUC()
        {
            // Must run first, because InitStruct and InitControlLan write to controls that only
            // exist after this call.
            InitializeComponent();

            m_InfoView = new OverView();
            InitStruct();

            m_PenDotted = new Pen(Color.Gray);
            m_PenDotted.DashStyle = DashStyle.Dash;

            // Runs after InitStruct's RefreshView, so labOpt is reset to its default text here,
            // whatever RefreshView chose for it.
            InitControlLan();
        }

        /// <summary>
        /// 本地化文本
        /// </summary>
        private void InitControlLan()
        {
            // Each text is looked up by the control's Name, so renaming a control in the designer
            // changes which string it gets.
            labStatus.Text = Language.GetStringOverviewUC(labStatus.Name);
            labScan.Text = Language.GetStringOverviewUC(labScan.Name);
            labOpt.Text = Language.GetStringOverviewUC(labOpt.Name);
            labBackup.Text = Language.GetStringOverviewUC(labBackup.Name);
            btnScan.Text = Language.GetStringOverviewUC(btnScan.Name);
            btnOptimize.Text = Language.GetStringOverviewUC(btnOptimize.Name);
            btnBackup.Text = Language.GetStringOverviewUC(btnBackup.Name);
            labSchedule.Text = Language.GetStringOverviewUC(labSchedule.Name);
            btnSchedule.Text = Language.GetStringOverviewUC(btnSchedule.Name);
            labUpdate.Text = Language.GetStringOverviewUC(labUpdate.Name);
            labDesc.Text = Language.GetStringOverviewUC(labDesc.Name);
            btnCheckUpdate.Text = Language.GetStringOverviewUC(btnCheckUpdate.Name);
            labNoNewVersion.Text = Language.GetStringOverviewUC(labNoNewVersion.Name);
            labCheckUpdate.Text = Language.GetStringOverviewUC(labCheckUpdate.Name);
            labVersionText.Text = Language.GetStringOverviewUC(labVersionText.Name);
            labLastUpdateText.Text = Language.GetStringOverviewUC(labLastUpdateText.Name);

            // Covers the unregistered panel's labels and ButtonAdvB buttons, such as labNoReg,
            // labNoRegDesc and btnReg, which are not set one by one above. Any other control type
            // in that panel keeps its text.
            foreach (Control c in panUnReg.Controls)
            {
                if (c is System.Windows.Forms.Label || c is ButtonAdvB)
                {
                    c.Text = Language.GetStringOverviewUC(c.Name);
                }
            }
        }

        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitStruct()
        {
            m_InfoView.NeedSysOptimize = false;
            m_InfoView.LastScanRegErrorNum = CMM.GetLastCheckErrorsNum();
            // If the stored value is missing or not a number, TryParse leaves TotalRegNum at 0.
            int.TryParse(CMM.ReadOptionUser("RegistryClean", "CleanRegNum"), out m_InfoView.TotalRegNum);
            m_InfoView.NeedSysOptimize = false;
            // 注册表扫描
            string strRegScanTime = CMM.ReadOptionUser("RegistryScan", "LastRegScanTime");
            m_InfoView.LastRegScanTime = strRegScanTime;
            // 注册表备份
            string strLastBackupTime = CMM.ReadOptionUser("RegistryBackup", "LastRegBackupTime");
            m_InfoView.LastRegBackupTime = strLastBackupTime;
            // 备份类型
            string strLastBackupType = CMM.ReadOptionUser("RegistryBackup", "LastBackupType");
            m_InfoView.LastBackupType = strLastBackupType;
            // 系统优化
            string strLastOpt = CMM.ReadOptionUser("SystemOptimize", "LastSysOptimizeTime");
            m_InfoView.LastOptimizeTime = strLastOpt;

            // The view is drawn once with the freshly read values; later changes need another
            // RefreshView call.
            RefreshView();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshView()
        {
            string s = null;
            // An empty scan time means no scan has been recorded, so only the first-run prompt
            // shows and RightText keeps its earlier value.
            if (m_InfoView.LastRegScanTime.Length == 0)
            {
                labAdvScan.LeftText = Language.GetStringOverviewUC("FirstRunSystem");
            }
            else
            {
                labAdvScan.LeftText = m_InfoView.LastRegScanTime;
                s = Language.GetStringOverviewUC("RegScanHis");
                // The localized pattern receives the error count as {0}; for example, 12 errors
                // fill that slot with 12.
                labAdvScan.RightText = string.Format(s,m_InfoView.LastScanRegErrorNum);
            }

            // The warning wording is used only when no optimization time is stored and a need has
            // been flagged. Otherwise labOpt gets back its normal caption.
            if (m_InfoView.LastOptimizeTime == "" && m_InfoView.NeedSysOptimize == true)
            {
                labOpt.Text = Language.GetStringOverviewUC("DisabelOptimize");
                lblAdvOptimize.RightText = Language.GetStringOverviewUC("ToOptimize");
            }
            else
            {
                labOpt.Text = Language.GetStringOverviewUC(labOpt.Name);
                // When a need is flagged, the prompt replaces the time. Without one, the last
                // optimization time is shown on the right, and it may be empty.
                if (m_InfoView.NeedSysOptimize == true)//存在问题
                {
                    lblAdvOptimize.LeftText = "";
                    lblAdvOptimize.RightText = Language.GetStringOverviewUC("ToImprove");
                }
                else//不存在问题
                {
                    lblAdvOptimize.LeftText = "";
                    lblAdvOptimize.RightText = m_InfoView.LastOptimizeTime;
                }
                
            }
            // With no backup time only the never-backed-up text is set. Otherwise the type is
            // wrapped in parentheses, so a type of Full shows as (Full).
            if (m_InfoView.LastRegBackupTime.Length == 0)
            {
                lblAdvBackup.LeftText = Language.GetStringOverviewUC("NeverBackup");
            }
            else
            {
                lblAdvBackup.LeftText = m_InfoView.LastRegBackupTime;
                s = "(" + "{0}" + ")";
                lblAdvBackup.RightText = string.Format(s, m_InfoView.LastBackupType);
            }             
        }       

        /// <summary>
        /// 绘图区
        /// </summary>
        private void panLeft_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Gray);
            pen.DashStyle = DashStyle.Dash;
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighQuality;
            // Three dashed separators between the rows of panLeft, at the same y positions between
            // the scan, optimize, backup and schedule rows laid out below.
            g.DrawLine(pen, 10, 75, 498, 75);
            g.DrawLine(pen, 10, 120, 498, 120);
            g.DrawLine(pen, 10, 165, 498, 165);

            pen.Dispose();
        }

        /// <summary>
        /// 扫描标签被点击
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            if (m_ButtonClick != null)
            {
                m_ButtonClick(btnScan.Name);
            }
        }

        /// <summary>
        /// 优化
        /// </summary>
        private void btnOptimize_Click(object sender, EventArgs e)
        {
            if (m_ButtonClick != null)
            {
                m_ButtonClick(btnOptimize.Name);
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (m_ButtonClick != null)
            {
                m_ButtonClick(btnBackup.Name);
            }
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // Registered users go straight to the options dialog. Others get the registration
            // dialog, which is given the ScheduleTask argument.
            if (CMM.RegisterUser)
            {
                OptionForm of = new OptionForm(1);
                of.ShowDialog(this);
            }
            else
            {
                RegisterForm r = new RegisterForm("ScheduleTask");
                r.ShowDialog(this);
            }
        }

        private void OverviewUC_Load(object sender, EventArgs e)
        {
            labVersion.Text = CMM.AppVersion;
            labLastUpdate.Text = CMM.LastUpdate;
            // From here on, any change in activation state swaps the lock panel and the navigation
            // picture.
            CMM.ActivateChange += new CMM.ActivateChangeDelegate(CMM_ActivateChange);
            // The timer fires once, after its 1000 ms interval, to start the first update check
            // after the page has loaded.
            tmrCheckUpdate.Start();
        }

        void CMM_ActivateChange(bool bRegister)
        {
            // Both controls sit in the same area at the lower right, so exactly one of them is
            // visible.
            panUnReg.Visible = !bRegister;
            picNavigate.Visible = bRegister;
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            CheckAppUpdate(0);
        }

        private void CheckAppUpdate(int iDelay)
        {
            labCheckUpdate.Text = Language.GetStringOverviewUC(labCheckUpdate.Name);
            // The button stays disabled until a result handler enables it again, so a second check
            // cannot start while one is running.
            btnCheckUpdate.Enabled = false;
            panCheckUpdate.Visible = true;
            panVersionInfo.Visible = false;
            picCheckUpdate.Visible = true;
            // A new updater object is created for each check; its Finished handler is wired before
            // Start so the result is not missed.
            AppUpdater clsAppUpdater = new AppUpdater();
            clsAppUpdater.Finished += new AppUpdater.FinishedDelegate(clsAppUpdater_Finished);
            clsAppUpdater.Start(0);
        }

        private void clsURLChecker_Finished(bool bSuccess)
        {
            // A reachable server leads to a real update check, started with a 1000 argument.
            // Otherwise the version panel returns and the button is enabled again.
            if (bSuccess)
            {
                AppUpdater clsAppUpdater = new AppUpdater();
                clsAppUpdater.Finished += new AppUpdater.FinishedDelegate(clsAppUpdater_Finished);
                clsAppUpdater.Start(1000);
            }
            else
            {
                panCheckUpdate.Visible = false;
                panVersionInfo.Visible = true;
                btnCheckUpdate.Enabled = true;
            }
        }

        private void clsAppUpdater_Finished(bool bSuccess)
        {
            // The updater's callback is posted to the UI thread, because the handler changes
            // controls and shows a message box.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                if (bSuccess)
                {
                    labCheckUpdate.Text = Language.GetStringOverviewUC("UpdateComplete");
                    DialogResult ret = MessageBox.Show(Language.GetStringCommon("ConfirmRestart"), "EvraVel Optimizer Registry Checker", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret == DialogResult.Yes)
                    {
                        // The zero delay and the download permission are stored before the updater
                        // starts, so it reads them on launch.
                        CMM.WriteOptionUser("Update", "UpdateDelayTime", "0");
                        CMM.WriteOptionUser("Update", "AllowDownload", "True");
                        Process p = new Process();
                        // GetAppPath is joined directly to the file name, so it must already end
                        // with a path separator.
                        p.StartInfo.FileName = CMM.GetAppPath + "Check.exe";
                        p.StartInfo.Arguments = "-check";
                        try
                        {
                            // CloseApplication runs only if Check.exe started; if Start throws,
                            // the error is swallowed and the application stays open with the
                            // progress state left as it was. An updater left from before is
                            // ended first, so the one started here runs.
                            KillExtraApp("Check");
                            p.Start();
                            CloseApplication();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Declining leaves the update for the next restart: the status text
                        // changes and the spinner is hidden, but the check panel stays visible.
                        labCheckUpdate.Text = Language.GetStringOverviewUC("RestartToUpdate");
                        btnCheckUpdate.Enabled = true;
                        picCheckUpdate.Visible = false;
                    }
                    btnCheckUpdate.Enabled = true;
                }
                else
                {
                    panCheckUpdate.Visible = false;
                    panVersionInfo.Visible = true;
                    btnCheckUpdate.Enabled = true;
                }
            }));
        }

        private void CloseApplication()
        {
            // Another instance is killed before Application.Exit, because Exit only closes this
            // process's own message loops; this one ends through Exit.
            KillExtraApp("CALNOREN");

            Application.Exit();
        }

        public static void KillExtraApp(string strProcessName)
        {
            // Takes a snapshot of every running process and compares names without the .exe
            // extension, as ProcessName reports them.
            Process[] killProcess = Process.GetProcesses();
            foreach (Process tempProcess in killProcess)
            {
                try
                {
                    // The name comparison ignores case. Only the first matching process other than
                    // this one is killed, because the loop breaks after one Kill. Any exception for
                    // a single process is swallowed and the scan moves on.
                    if (tempProcess.ProcessName.Equals(strProcessName, StringComparison.CurrentCultureIgnoreCase)
                        && tempProcess.Id != Process.GetCurrentProcess().Id)
                    {
                        tempProcess.Kill();
                        break;
                    }
                }
                catch
                {
                }
            }
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            new RegisterForm().ShowDialog();
        }

        private void tmrCheckUpdate_Tick(object sender, EventArgs e)
        {
            // Unsubscribing and disposing makes this a one-time action, so the timer can never
            // trigger a second automatic check.
            tmrCheckUpdate.Tick -= tmrCheckUpdate_Tick;
            tmrCheckUpdate.Dispose();

            // 定时启动自动更新
            if (Paras.AutoCheckUpdate == true)
            {
                // Automatic mode runs the full check at once and shows the progress panel.
                CheckAppUpdate(0);
            }
            else
            {
                // The link works at once; a probe that finds the network checks quietly.
                btnCheckUpdate.Enabled = true;
                URLChecker clsURLChecker = new URLChecker();
                // The probe result is posted to the UI thread before clsURLChecker_Finished runs,
                // because that handler touches controls.
                clsURLChecker.Finished += delegate(bool bSuccess) { this.BeginInvoke(new URLChecker.FinishedDelegate(clsURLChecker_Finished), bSuccess); };
                clsURLChecker.Check("");
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Every font in the layout uses the system default family, so sizes and styles are fixed
        /// but the face follows the platform.
        /// </summary>
        private static readonly FontFamily UiFontFamily = SystemFonts.DefaultFont.FontFamily;

        /// <summary>
        /// Holds components such as tmrCheckUpdate, so disposing it in Dispose also releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelEx panLeft;
        private System.Windows.Forms.Panel panel1;
        private Label labStatus;
        private Label labScan;
        private LabelAdv labAdvScan;
        private Label labOpt;
        private Label labBackup;
        private LabelAdv lblAdvBackup;
        private Label labSchedule;
        private ButtonLabel btnSchedule;
        private PanelEx panelEx1;
        private Label labUpdate;
        private ButtonAdvB btnBackup;
        private ButtonAdvB btnOptimize;
        private ButtonAdvB btnScan;
        private System.Windows.Forms.Label labDesc;
        private ButtonLabel btnCheckUpdate;
        private System.Windows.Forms.PictureBox picCheckUpdate;
        private System.Windows.Forms.Panel panCheckUpdate;
        private System.Windows.Forms.Panel panVersionInfo;
        private System.Windows.Forms.Label labLastUpdate;
        private System.Windows.Forms.Label labLastUpdateText;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labVersionText;
        private System.Windows.Forms.Label labNoNewVersion;
        private System.Windows.Forms.PictureBox picNavigate;
        private System.Windows.Forms.Label labCheckUpdate;
        private System.Windows.Forms.Panel panUnReg;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labNoRegDesc;
        private ButtonAdvB btnReg;
        private System.Windows.Forms.Label labNoReg;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Timer tmrCheckUpdate;
        private LabelAdv lblAdvOptimize;

        /// <summary>
        /// Only the components container is released here; child controls are disposed by the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with absolute positions at a fixed 846 by 445 size, with autoscaling
        /// off. panCheckUpdate and panVersionInfo share one spot and are toggled in code.
        /// btnCheckUpdate starts disabled until the timer or a check result enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverviewUC));
            this.panelEx1 = new PanelEx();
            this.panVersionInfo = new System.Windows.Forms.Panel();
            this.labLastUpdate = new System.Windows.Forms.Label();
            this.labLastUpdateText = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labVersionText = new System.Windows.Forms.Label();
            this.labNoNewVersion = new System.Windows.Forms.Label();
            this.panCheckUpdate = new System.Windows.Forms.Panel();
            this.labCheckUpdate = new System.Windows.Forms.Label();
            this.picCheckUpdate = new System.Windows.Forms.PictureBox();
            this.btnCheckUpdate = new ButtonLabel();
            this.labUpdate = new Label();
            this.panLeft = new PanelEx();
            this.btnBackup = new ButtonAdvB();
            this.btnOptimize = new ButtonAdvB();
            this.btnScan = new ButtonAdvB();
            this.lblAdvOptimize = new LabelAdv();
            this.lblAdvBackup = new LabelAdv();
            this.labAdvScan = new LabelAdv();
            this.labBackup = new Label();
            this.labOpt = new Label();
            this.labScan = new Label();
            this.labStatus = new Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSchedule = new ButtonLabel();
            this.labSchedule = new Label();
            this.labDesc = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panUnReg = new System.Windows.Forms.Panel();
            this.labNoReg = new System.Windows.Forms.Label();
            this.btnReg = new ButtonAdvB();
            this.labNoRegDesc = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picNavigate = new System.Windows.Forms.PictureBox();
            this.tmrCheckUpdate = new System.Windows.Forms.Timer(this.components);
            this.panelEx1.SuspendLayout();
            this.panVersionInfo.SuspendLayout();
            this.panCheckUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckUpdate)).BeginInit();
            this.panLeft.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panUnReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNavigate)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.FromArgb(246, 246, 246);
            this.panelEx1.BorderColor = Color.FromArgb(175, 175, 175);
            this.panelEx1.Controls.Add(this.panVersionInfo);
            this.panelEx1.Controls.Add(this.panCheckUpdate);
            this.panelEx1.Controls.Add(this.btnCheckUpdate);
            this.panelEx1.Controls.Add(this.labUpdate);
            this.panelEx1.Location = new Point(566, 42);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.ShowHeader = true;
            this.panelEx1.Size = new Size(244, 230);
            this.panelEx1.TabIndex = 4;
            this.panelEx1.TrimColor = Color.FromArgb(246, 246, 246);
            // 
            // panVersionInfo
            // 
            // Its labels are 16 high: Mono draws no text in a label lower than the font's line.
            this.panVersionInfo.Controls.Add(this.labLastUpdate);
            this.panVersionInfo.Controls.Add(this.labLastUpdateText);
            this.panVersionInfo.Controls.Add(this.labVersion);
            this.panVersionInfo.Controls.Add(this.labVersionText);
            this.panVersionInfo.Controls.Add(this.labNoNewVersion);
            this.panVersionInfo.Location = new Point(18, 53);
            this.panVersionInfo.Name = "panVersionInfo";
            this.panVersionInfo.Size = new Size(211, 143);
            this.panVersionInfo.TabIndex = 13;
            // 
            // labLastUpdate
            // 
            this.labLastUpdate.ForeColor = Color.FromArgb(44, 143, 13);
            this.labLastUpdate.Location = new Point(13, 113);
            this.labLastUpdate.Name = "labLastUpdate";
            this.labLastUpdate.Size = new Size(184, 16);
            this.labLastUpdate.TabIndex = 0;
            this.labLastUpdate.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labLastUpdateText
            // 
            this.labLastUpdateText.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labLastUpdateText.Location = new Point(13, 88);
            this.labLastUpdateText.Name = "labLastUpdateText";
            this.labLastUpdateText.Size = new Size(184, 16);
            this.labLastUpdateText.TabIndex = 0;
            this.labLastUpdateText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labVersion
            // 
            this.labVersion.ForeColor = Color.FromArgb(44, 143, 13);
            this.labVersion.Location = new Point(13, 63);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new Size(184, 16);
            this.labVersion.TabIndex = 0;
            this.labVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labVersionText
            // 
            this.labVersionText.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labVersionText.Location = new Point(13, 38);
            this.labVersionText.Name = "labVersionText";
            this.labVersionText.Size = new Size(184, 16);
            this.labVersionText.TabIndex = 0;
            this.labVersionText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labNoNewVersion
            // 
            this.labNoNewVersion.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labNoNewVersion.Location = new Point(13, 13);
            this.labNoNewVersion.Name = "labNoNewVersion";
            this.labNoNewVersion.Size = new Size(184, 16);
            this.labNoNewVersion.TabIndex = 0;
            this.labNoNewVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panCheckUpdate
            // 
            this.panCheckUpdate.Controls.Add(this.labCheckUpdate);
            this.panCheckUpdate.Controls.Add(this.picCheckUpdate);
            this.panCheckUpdate.Location = new Point(18, 53);
            this.panCheckUpdate.Name = "panCheckUpdate";
            this.panCheckUpdate.Size = new Size(211, 72);
            this.panCheckUpdate.TabIndex = 12;
            this.panCheckUpdate.Visible = false;
            // 
            // labCheckUpdate
            // 
            this.labCheckUpdate.Location = new Point(34, 10);
            this.labCheckUpdate.Name = "labCheckUpdate";
            this.labCheckUpdate.Size = new Size(174, 48);
            this.labCheckUpdate.TabIndex = 12;
            // 
            // picCheckUpdate
            // 
            this.picCheckUpdate.Image = ((Image)(resources.GetObject("picCheckUpdate.Image")));
            this.picCheckUpdate.Location = new Point(5, 6);
            this.picCheckUpdate.Name = "picCheckUpdate";
            this.picCheckUpdate.Size = new Size(22, 22);
            this.picCheckUpdate.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCheckUpdate.TabIndex = 11;
            this.picCheckUpdate.TabStop = false;
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.AutoSize = true;
            this.btnCheckUpdate.Cursor = Cursors.Hand;
            this.btnCheckUpdate.Enabled = false;
            this.btnCheckUpdate.EnabledMouseUp = true;
            this.btnCheckUpdate.ForeColor = Color.FromArgb(4, 126, 203);
            this.btnCheckUpdate.ForeColorMouseDown = SystemColors.ControlText;
            this.btnCheckUpdate.ForeColorMouseEnter = SystemColors.ControlText;
            this.btnCheckUpdate.ForeColorMouseLeave = Color.FromArgb(4, 126, 203);
            this.btnCheckUpdate.ForeColorOnMouseUp = SystemColors.ControlText;
            this.btnCheckUpdate.Location = new Point(18, 199);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new Size(211, 28);
            this.btnCheckUpdate.TabIndex = 3;
            this.btnCheckUpdate.TextAlign = ContentAlignment.MiddleRight;
            this.btnCheckUpdate.Click += new EventHandler(this.btnCheckUpdate_Click);
            // 
            // labUpdate
            // 
            this.labUpdate.AutoSize = true;
            this.labUpdate.BackColor = Color.Transparent;
            this.labUpdate.Font = new Font(UiFontFamily, 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labUpdate.Location = new Point(10, 8);
            this.labUpdate.Name = "labUpdate";
            this.labUpdate.Size = new Size(90, 17);
            this.labUpdate.TabIndex = 2;
            // 
            // panLeft
            // 
            this.panLeft.BackColor = Color.FromArgb(246, 246, 246);
            this.panLeft.BorderColor = Color.FromArgb(175, 175, 175);
            this.panLeft.Controls.Add(this.btnBackup);
            this.panLeft.Controls.Add(this.btnOptimize);
            this.panLeft.Controls.Add(this.btnScan);
            this.panLeft.Controls.Add(this.lblAdvOptimize);
            this.panLeft.Controls.Add(this.lblAdvBackup);
            this.panLeft.Controls.Add(this.labAdvScan);
            this.panLeft.Controls.Add(this.labBackup);
            this.panLeft.Controls.Add(this.labOpt);
            this.panLeft.Controls.Add(this.labScan);
            this.panLeft.Controls.Add(this.labStatus);
            this.panLeft.Controls.Add(this.panel1);
            this.panLeft.Location = new Point(40, 42);
            this.panLeft.Name = "panLeft";
            this.panLeft.ShowHeader = true;
            this.panLeft.Size = new Size(508, 230);
            this.panLeft.TabIndex = 3;
            this.panLeft.TrimColor = Color.FromArgb(246, 246, 246);
            this.panLeft.Paint += new PaintEventHandler(this.panLeft_Paint);
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = Color.FromArgb(246, 246, 246);
            this.btnBackup.ColorBorderMouseDown = Color.FromArgb(253, 223, 215);
            this.btnBackup.ColorBorderMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnBackup.ColorBorderMouseLeave = Color.FromArgb(205, 205, 205);
            this.btnBackup.ColorFillMouseDown = Color.FromArgb(253, 223, 215);
            this.btnBackup.ColorFillMouseEnter = Color.FromArgb(233, 233, 233);
            this.btnBackup.ColorFillMouseLeave = Color.FromArgb(249, 234, 228);
            this.btnBackup.ColorForeMouseDown = Color.FromArgb(246, 55, 17);
            this.btnBackup.ColorForeMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnBackup.ColorForeMouseLeave = Color.FromArgb(246, 82, 17);
            this.btnBackup.EnabledMouseUp = true;
            this.btnBackup.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.ForeColor = Color.FromArgb(246, 82, 17);
            this.btnBackup.Location = new Point(393, 131);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new Size(90, 24);
            this.btnBackup.TabIndex = 7;
            this.btnBackup.TextAlign = ContentAlignment.MiddleCenter;
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            // 
            // btnOptimize
            // 
            this.btnOptimize.BackColor = Color.FromArgb(246, 246, 246);
            this.btnOptimize.ColorBorderMouseDown = Color.FromArgb(253, 223, 215);
            this.btnOptimize.ColorBorderMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnOptimize.ColorBorderMouseLeave = Color.FromArgb(205, 205, 205);
            this.btnOptimize.ColorFillMouseDown = Color.FromArgb(253, 223, 215);
            this.btnOptimize.ColorFillMouseEnter = Color.FromArgb(233, 233, 233);
            this.btnOptimize.ColorFillMouseLeave = Color.FromArgb(249, 234, 228);
            this.btnOptimize.ColorForeMouseDown = Color.FromArgb(246, 55, 17);
            this.btnOptimize.ColorForeMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnOptimize.ColorForeMouseLeave = Color.FromArgb(246, 82, 17);
            this.btnOptimize.EnabledMouseUp = true;
            this.btnOptimize.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOptimize.ForeColor = Color.FromArgb(246, 82, 17);
            this.btnOptimize.Location = new Point(393, 87);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new Size(90, 24);
            this.btnOptimize.TabIndex = 7;
            this.btnOptimize.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOptimize.Click += new EventHandler(this.btnOptimize_Click);
            // 
            // btnScan
            // 
            this.btnScan.BackColor = Color.FromArgb(246, 246, 246);
            this.btnScan.ColorBorderMouseDown = Color.FromArgb(253, 223, 215);
            this.btnScan.ColorBorderMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnScan.ColorBorderMouseLeave = Color.FromArgb(205, 205, 205);
            this.btnScan.ColorFillMouseDown = Color.FromArgb(253, 223, 215);
            this.btnScan.ColorFillMouseEnter = Color.FromArgb(233, 233, 233);
            this.btnScan.ColorFillMouseLeave = Color.FromArgb(249, 234, 228);
            this.btnScan.ColorForeMouseDown = Color.FromArgb(246, 55, 17);
            this.btnScan.ColorForeMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnScan.ColorForeMouseLeave = Color.FromArgb(246, 82, 17);
            this.btnScan.EnabledMouseUp = true;
            this.btnScan.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnScan.ForeColor = Color.FromArgb(246, 82, 17);
            this.btnScan.Location = new Point(393, 44);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(90, 24);
            this.btnScan.TabIndex = 7;
            this.btnScan.TextAlign = ContentAlignment.MiddleCenter;
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // lblAdvOptimize
            // 
            this.lblAdvOptimize.Font = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvOptimize.LeftText = "";
            this.lblAdvOptimize.LeftTextColor = SystemColors.ControlText;
            this.lblAdvOptimize.LeftTextFont = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvOptimize.Location = new Point(170, 89);
            this.lblAdvOptimize.Name = "lblAdvOptimize";
            this.lblAdvOptimize.RightTextColor = Color.Red;
            this.lblAdvOptimize.RightTextFont = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvOptimize.Size = new Size(223, 21);
            this.lblAdvOptimize.TabIndex = 3;
            // 
            // lblAdvBackup
            // 
            this.lblAdvBackup.Font = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvBackup.LeftTextColor = SystemColors.ControlText;
            this.lblAdvBackup.LeftTextFont = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvBackup.Location = new Point(170, 133);
            this.lblAdvBackup.Name = "lblAdvBackup";
            this.lblAdvBackup.RightText = "";
            this.lblAdvBackup.RightTextColor = Color.Red;
            this.lblAdvBackup.RightTextFont = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvBackup.Size = new Size(223, 21);
            this.lblAdvBackup.TabIndex = 3;
            // 
            // labAdvScan
            // 
            this.labAdvScan.Font = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labAdvScan.LeftTextColor = Color.Black;
            this.labAdvScan.LeftTextFont = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labAdvScan.Location = new Point(126, 46);
            this.labAdvScan.Name = "labAdvScan";
            this.labAdvScan.RightText = "";
            this.labAdvScan.RightTextColor = Color.Red;
            this.labAdvScan.RightTextFont = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labAdvScan.Size = new Size(267, 21);
            this.labAdvScan.TabIndex = 3;
            // 
            // labBackup
            // 
            this.labBackup.AutoSize = true;
            this.labBackup.BackColor = Color.Transparent;
            this.labBackup.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labBackup.Location = new Point(15, 136);
            this.labBackup.Name = "labBackup";
            this.labBackup.Size = new Size(136, 14);
            this.labBackup.TabIndex = 2;
            // 
            // labOpt
            // 
            this.labOpt.AutoSize = true;
            this.labOpt.BackColor = Color.Transparent;
            this.labOpt.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labOpt.Location = new Point(15, 92);
            this.labOpt.Name = "labOpt";
            this.labOpt.Size = new Size(115, 14);
            this.labOpt.TabIndex = 2;
            // 
            // labScan
            // 
            this.labScan.AutoSize = true;
            this.labScan.BackColor = Color.Transparent;
            this.labScan.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labScan.Location = new Point(15, 49);
            this.labScan.Name = "labScan";
            this.labScan.Size = new Size(66, 14);
            this.labScan.TabIndex = 2;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.BackColor = Color.Transparent;
            this.labStatus.Font = new Font(UiFontFamily, 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labStatus.ForeColor = Color.Black;
            this.labStatus.Location = new Point(10, 8);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new Size(160, 17);
            this.labStatus.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(255, 198, 204);
            this.panel1.Controls.Add(this.btnSchedule);
            this.panel1.Controls.Add(this.labSchedule);
            this.panel1.Location = new Point(13, 186);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(488, 31);
            this.panel1.TabIndex = 0;
            // 
            // btnSchedule
            // 
            this.btnSchedule.AutoSize = true;
            this.btnSchedule.Cursor = Cursors.Hand;
            this.btnSchedule.EnabledMouseUp = true;
            this.btnSchedule.Font = new Font(UiFontFamily, 10.5F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.btnSchedule.ForeColor = Color.Black;
            this.btnSchedule.ForeColorMouseDown = SystemColors.ControlText;
            this.btnSchedule.ForeColorMouseEnter = SystemColors.ControlText;
            this.btnSchedule.ForeColorMouseLeave = SystemColors.ControlText;
            this.btnSchedule.ForeColorOnMouseUp = Color.Empty;
            this.btnSchedule.Location = new Point(271, 5);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new Size(95, 22);
            this.btnSchedule.TabIndex = 3;
            this.btnSchedule.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSchedule.Click += new EventHandler(this.btnSchedule_Click);
            // 
            // labSchedule
            // 
            this.labSchedule.AutoSize = true;
            this.labSchedule.BackColor = Color.Transparent;
            this.labSchedule.Font = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labSchedule.Location = new Point(32, 9);
            this.labSchedule.Name = "labSchedule";
            this.labSchedule.Size = new Size(182, 14);
            this.labSchedule.TabIndex = 2;
            // 
            // labDesc
            // 
            this.labDesc.Location = new Point(37, 291);
            this.labDesc.Name = "labDesc";
            this.labDesc.Size = new Size(358, 128);
            this.labDesc.TabIndex = 5;
            this.labDesc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = CALNOREN.Properties.Resources.logo_intel_software_partner;
            this.pictureBox3.Location = new Point(545, 324);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(81, 71);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = CALNOREN.Properties.Resources.logo_microsoft_certified;
            this.pictureBox2.Location = new Point(414, 329);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(113, 61);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // panUnReg
            // 
            this.panUnReg.BackgroundImage = CALNOREN.Properties.Resources._lock;
            this.panUnReg.Controls.Add(this.labNoReg);
            this.panUnReg.Controls.Add(this.btnReg);
            this.panUnReg.Controls.Add(this.labNoRegDesc);
            this.panUnReg.Controls.Add(this.pictureBox1);
            this.panUnReg.Location = new Point(650, 291);
            this.panUnReg.Name = "panUnReg";
            this.panUnReg.Size = new Size(160, 128);
            this.panUnReg.TabIndex = 7;
            // 
            // labNoReg
            // 
            this.labNoReg.BackColor = Color.FromArgb(255, 162, 0);
            this.labNoReg.Font = new Font(UiFontFamily, 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labNoReg.Location = new Point(4, 5);
            this.labNoReg.Name = "labNoReg";
            this.labNoReg.Size = new Size(153, 20);
            this.labNoReg.TabIndex = 9;
            this.labNoReg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnReg
            // 
            this.btnReg.BackColor = Color.FromArgb(255, 218, 139);
            this.btnReg.ColorBorderMouseDown = Color.FromArgb(253, 223, 215);
            this.btnReg.ColorBorderMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnReg.ColorBorderMouseLeave = Color.FromArgb(205, 205, 205);
            this.btnReg.ColorFillMouseDown = Color.FromArgb(253, 223, 215);
            this.btnReg.ColorFillMouseEnter = Color.FromArgb(233, 233, 233);
            this.btnReg.ColorFillMouseLeave = Color.FromArgb(249, 234, 228);
            this.btnReg.ColorForeMouseDown = Color.FromArgb(246, 55, 17);
            this.btnReg.ColorForeMouseEnter = Color.FromArgb(246, 82, 17);
            this.btnReg.ColorForeMouseLeave = Color.FromArgb(246, 82, 17);
            this.btnReg.EnabledMouseUp = true;
            this.btnReg.Font = new Font(UiFontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReg.ForeColor = Color.FromArgb(246, 82, 17);
            this.btnReg.Location = new Point(12, 92);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(138, 24);
            this.btnReg.TabIndex = 8;
            this.btnReg.TextAlign = ContentAlignment.MiddleCenter;
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            // 
            // labNoRegDesc
            // 
            this.labNoRegDesc.BackColor = Color.FromArgb(255, 218, 139);
            this.labNoRegDesc.Location = new Point(46, 36);
            this.labNoRegDesc.Name = "labNoRegDesc";
            this.labNoRegDesc.Size = new Size(104, 52);
            this.labNoRegDesc.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(255, 218, 139);
            this.pictureBox1.BackgroundImage = CALNOREN.Properties.Resources.lock3;
            this.pictureBox1.Location = new Point(8, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // picNavigate
            // 
            this.picNavigate.Image = CALNOREN.Properties.Resources.navigate_up;
            this.picNavigate.Location = new Point(673, 291);
            this.picNavigate.Name = "picNavigate";
            this.picNavigate.Size = new Size(128, 128);
            this.picNavigate.TabIndex = 6;
            this.picNavigate.TabStop = false;
            // 
            // tmrCheckUpdate
            // 
            this.tmrCheckUpdate.Interval = 1000;
            this.tmrCheckUpdate.Tick += new EventHandler(this.tmrCheckUpdate_Tick);
            // 
            // OverviewUC
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panUnReg);
            this.Controls.Add(this.picNavigate);
            this.Controls.Add(this.labDesc);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panLeft);
            this.Font = new Font(UiFontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.Name = "OverviewUC";
            this.Size = new Size(846, 445);
            this.Load += new EventHandler(this.OverviewUC_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panVersionInfo.ResumeLayout(false);
            this.panCheckUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCheckUpdate)).EndInit();
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panUnReg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNavigate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region OverView Class

        /// <summary>
        /// Plain holder for the history shown on the page; InitStruct fills it from saved options
        /// and RefreshView reads it. The string fields are read with Length in RefreshView, so they
        /// must not be null when it runs.
        /// </summary>
        public class OverView
        {
            public string LastRegScanTime;
            /// <summary>
            /// Formatted into the scan row's right-hand text.
            /// </summary>
            public int LastScanRegErrorNum;
            /// <summary>
            /// Read from saved options but not used by RefreshView.
            /// </summary>
            public int TotalRegNum;
            public bool NeedSysOptimize;
            public string LastOptimizeTime;
            public string LastRegBackupTime;
            public string LastBackupType;
        }

        #endregion
    }
}
