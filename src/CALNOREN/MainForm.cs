/*
 * Runs the main window, which has four pages: overview, scan, optimize and backup. All four pages
 * sit at the same spot in one panel, and clicking a tab button brings its page to the front. Each
 * page reports its results through events; the form writes them to user options through CMM,
 * copies them into the overview page's InfoView, then calls RefreshView. Scheduled tasks from the
 * TaskPlanCenter singleton arrive through DoTask and are queued onto this form's thread. There
 * they switch tabs and start a scan or a full backup, unless CMM shows one is already running.
 * While any page reports Running, all four tabs are disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CALNOREN
{
    public class MainForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private ButtonLabel btnRegister;
        private ButtonLabel btnHelp;
        private ButtonLabel btnSetting;
        private Panel panBGMain;
        private PictureBox ptbRight;
        private PictureBox pictureBox3;
        private TabButtonAdv tabOerview;
        private TabButtonAdv tabScan;
        private TabButtonAdv tabOptimiz;
        private TabButtonAdv tabBackup;
        private OverviewUC overviewUC1;
        private OptimizUC optimizUC1;
        private BackupUC backupUC1;
        private ScanUC scanUC1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Tab buttons that tabOerview_Click searches for the currently checked tab. It is built
        /// after InitializeComponent so none of its entries is null.
        /// </summary>
        TabButtonAdv[] m_arrTabButtonAdv;

        public MainForm(String[] arrgs)
            : base(false)
        {
            InitializeComponent();
            m_arrTabButtonAdv = new TabButtonAdv[] { 
                this.tabOerview,
                this.tabScan,
                this.tabOptimiz,
                this.tabBackup
            };
            // Links each tab to its page so that a click can bring the page forward. This must
            // follow InitializeComponent, which sets every SelectedControl to null.
            this.tabOerview.SelectedControl = overviewUC1;
            this.tabScan.SelectedControl = scanUC1;
            this.tabOptimiz.SelectedControl = optimizUC1;
            this.tabBackup.SelectedControl = backupUC1;

            //Event

            optimizUC1.UpdateOptimizeState += new OptimizUC.UpdateOptimizeStateDelegate(optimizUC1_UpdateOptimizeState);
            scanUC1.FinishScan += new ScanUC.FinishScanDelegate(scanUC1_FinishScan);
            scanUC1.FinishClean += new ScanUC.FinishCleanDelegate(scanUC1_FinishClean);
            backupUC1.UpdateBackupState += new BackupUC.UpdateBackupStateDelegate(backupUC1_UpdateBackupState);
            overviewUC1.ButtonClickEvent += new OverviewUC.ButtonClickDelegate(overviewUC1_ButtonClickEvent);

            // All three working pages share one handler, so any of them switches every tab on or
            // off together.
            scanUC1.WorkAction += new UserControlTab.WorkActionDelegate(TabControl_WorkAction);
            backupUC1.WorkAction += new UserControlTab.WorkActionDelegate(TabControl_WorkAction);
            optimizUC1.WorkAction += new UserControlTab.WorkActionDelegate(TabControl_WorkAction);

            scanUC1.ShowRegForm += new ScanUC.ShowRegFormDelegate(scanUC1_ShowRegForm);
            // The handler never touches controls directly. It queues its work with BeginInvoke
            // onto the thread that owns this form.
            TaskPlanCenter.GetTaskPlanCenter.DoTask += new TaskPlanCenter.DoTaskDelegate(GetTaskPlanCenter_DoTask);
            DragControl.SetDrag(this);
            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            // Runs last, so every ButtonLabel and TabButtonAdv already exists in Controls.
            InitControlLan();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panBGMain = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.overviewUC1 = new OverviewUC();
            this.scanUC1 = new ScanUC();
            this.optimizUC1 = new OptimizUC();
            this.backupUC1 = new BackupUC();
            this.ptbRight = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabBackup = new TabButtonAdv();
            this.tabOptimiz = new TabButtonAdv();
            this.tabScan = new TabButtonAdv();
            this.tabOerview = new TabButtonAdv();
            this.btnHelp = new ButtonLabel();
            this.btnSetting = new ButtonLabel();
            this.btnRegister = new ButtonLabel();
            this.panBGMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabOptimiz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabOerview)).BeginInit();
            this.SuspendLayout();
            // 
            // panBGMain
            // 
            this.panBGMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panBGMain.Controls.Add(this.label1);
            this.panBGMain.Controls.Add(this.overviewUC1);
            this.panBGMain.Controls.Add(this.scanUC1);
            this.panBGMain.Controls.Add(this.optimizUC1);
            this.panBGMain.Controls.Add(this.backupUC1);
            this.panBGMain.Controls.Add(this.ptbRight);
            this.panBGMain.Controls.Add(this.pictureBox3);
            this.panBGMain.Location = new System.Drawing.Point(14, 130);
            this.panBGMain.Name = "panBGMain";
            this.panBGMain.Size = new System.Drawing.Size(855, 455);
            this.panBGMain.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(164, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = string.Empty;
            // 
            // overviewUC1
            // 
            this.overviewUC1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.overviewUC1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overviewUC1.ForeColor = System.Drawing.Color.Black;
            this.overviewUC1.Location = new System.Drawing.Point(1, 0);
            this.overviewUC1.Name = "overviewUC1";
            this.overviewUC1.Size = new System.Drawing.Size(846, 445);
            this.overviewUC1.TabIndex = 2;
            // 
            // scanUC1
            // 
            this.scanUC1.AutoCleanErrors = false;
            this.scanUC1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.scanUC1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanUC1.ForeColor = System.Drawing.Color.FromArgb(114, 114, 114);
            this.scanUC1.Location = new System.Drawing.Point(1, 0);
            this.scanUC1.Name = "scanUC1";
            this.scanUC1.Size = new System.Drawing.Size(846, 445);
            this.scanUC1.TabIndex = 5;
            // 
            // optimizUC1
            // 
            this.optimizUC1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.optimizUC1.Location = new System.Drawing.Point(1, 0);
            this.optimizUC1.Name = "optimizUC1";
            this.optimizUC1.Size = new System.Drawing.Size(846, 445);
            this.optimizUC1.TabIndex = 4;
            // 
            // backupUC1
            // 
            this.backupUC1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.backupUC1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupUC1.Location = new System.Drawing.Point(1, 0);
            this.backupUC1.Name = "backupUC1";
            this.backupUC1.Size = new System.Drawing.Size(846, 445);
            this.backupUC1.TabIndex = 3;
            // 
            // ptbRight
            // 
            this.ptbRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.ptbRight.Image = Properties.Resources.right;
            this.ptbRight.Location = new System.Drawing.Point(850, 0);
            this.ptbRight.Name = "ptbRight";
            this.ptbRight.Size = new System.Drawing.Size(5, 445);
            this.ptbRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ptbRight.TabIndex = 0;
            this.ptbRight.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox3.Image = Properties.Resources.bottom;
            this.pictureBox3.Location = new System.Drawing.Point(0, 445);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(855, 10);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // tabBackup
            // 
            this.tabBackup.BackgroundImage = Properties.Resources.backup_bt1;
            this.tabBackup.Checked = false;
            this.tabBackup.LeftMargin = 10;
            this.tabBackup.Location = new System.Drawing.Point(656, 68);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.Object1 = null;
            this.tabBackup.Object2 = null;
            this.tabBackup.SelectedControl = null;
            this.tabBackup.Size = new System.Drawing.Size(212, 62);
            this.tabBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tabBackup.TabIndex = 6;
            this.tabBackup.TabStop = false;
            this.tabBackup.Text = string.Empty;
            this.tabBackup.UButtonType = TabButtonAdv.ButtonType.Normal;
            this.tabBackup.UIsBackGroundImg = true;
            this.tabBackup.UMouseDownImg = Properties.Resources.backup_bt3;
            this.tabBackup.UMouseEnterImg = Properties.Resources.backup_bt2;
            this.tabBackup.UMouseLeaveImg = Properties.Resources.backup_bt1;
            this.tabBackup.UMouseUpImg = Properties.Resources.backup_bt2;
            this.tabBackup.UTextFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold);
            this.tabBackup.UTextForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.tabBackup.Click += new System.EventHandler(this.tabOerview_Click);
            // 
            // tabOptimiz
            // 
            this.tabOptimiz.BackgroundImage = Properties.Resources.optimiz_bt1;
            this.tabOptimiz.Checked = false;
            this.tabOptimiz.LeftMargin = 10;
            this.tabOptimiz.Location = new System.Drawing.Point(442, 68);
            this.tabOptimiz.Name = "tabOptimiz";
            this.tabOptimiz.Object1 = null;
            this.tabOptimiz.Object2 = null;
            this.tabOptimiz.SelectedControl = null;
            this.tabOptimiz.Size = new System.Drawing.Size(212, 62);
            this.tabOptimiz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tabOptimiz.TabIndex = 6;
            this.tabOptimiz.TabStop = false;
            this.tabOptimiz.Text = string.Empty;
            this.tabOptimiz.UButtonType = TabButtonAdv.ButtonType.Normal;
            this.tabOptimiz.UIsBackGroundImg = true;
            this.tabOptimiz.UMouseDownImg = Properties.Resources.optimiz_bt3;
            this.tabOptimiz.UMouseEnterImg = Properties.Resources.optimiz_bt2;
            this.tabOptimiz.UMouseLeaveImg = Properties.Resources.optimiz_bt1;
            this.tabOptimiz.UMouseUpImg = Properties.Resources.optimiz_bt2;
            this.tabOptimiz.UTextFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold);
            this.tabOptimiz.UTextForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.tabOptimiz.Click += new System.EventHandler(this.tabOerview_Click);
            // 
            // tabScan
            // 
            this.tabScan.BackgroundImage = Properties.Resources.scan_bt1;
            this.tabScan.Checked = false;
            this.tabScan.LeftMargin = 10;
            this.tabScan.Location = new System.Drawing.Point(228, 68);
            this.tabScan.Name = "tabScan";
            this.tabScan.Object1 = null;
            this.tabScan.Object2 = null;
            this.tabScan.SelectedControl = null;
            this.tabScan.Size = new System.Drawing.Size(212, 62);
            this.tabScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tabScan.TabIndex = 6;
            this.tabScan.TabStop = false;
            this.tabScan.Text = string.Empty;
            this.tabScan.UButtonType = TabButtonAdv.ButtonType.Normal;
            this.tabScan.UIsBackGroundImg = true;
            this.tabScan.UMouseDownImg = Properties.Resources.scan_bt3;
            this.tabScan.UMouseEnterImg = Properties.Resources.scan_bt2;
            this.tabScan.UMouseLeaveImg = Properties.Resources.scan_bt1;
            this.tabScan.UMouseUpImg = Properties.Resources.scan_bt2;
            this.tabScan.UTextFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold);
            this.tabScan.UTextForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.tabScan.Click += new System.EventHandler(this.tabOerview_Click);
            // 
            // tabOerview
            // 
            this.tabOerview.BackColor = System.Drawing.Color.Transparent;
            this.tabOerview.BackgroundImage = Properties.Resources.overview_bt3;
            this.tabOerview.Checked = true;
            this.tabOerview.LeftMargin = 10;
            this.tabOerview.Location = new System.Drawing.Point(14, 68);
            this.tabOerview.Name = "tabOerview";
            this.tabOerview.Object1 = null;
            this.tabOerview.Object2 = null;
            this.tabOerview.SelectedControl = null;
            this.tabOerview.Size = new System.Drawing.Size(212, 62);
            this.tabOerview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tabOerview.TabIndex = 6;
            this.tabOerview.TabStop = false;
            this.tabOerview.Text = string.Empty;
            this.tabOerview.UButtonType = TabButtonAdv.ButtonType.Normal;
            this.tabOerview.UIsBackGroundImg = true;
            this.tabOerview.UMouseDownImg = Properties.Resources.overview_bt3;
            this.tabOerview.UMouseEnterImg = Properties.Resources.overview_bt2;
            this.tabOerview.UMouseLeaveImg = Properties.Resources.overview_bt1;
            this.tabOerview.UMouseUpImg = Properties.Resources.overview_bt2;
            this.tabOerview.UTextFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold);
            this.tabOerview.UTextForeColor = System.Drawing.Color.Black;
            this.tabOerview.Click += new System.EventHandler(this.tabOerview_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSize = true;
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.EnabledMouseUp = false;
            this.btnHelp.ForeColor = System.Drawing.Color.White;
            this.btnHelp.ForeColorMouseDown = System.Drawing.Color.Silver;
            this.btnHelp.ForeColorMouseEnter = System.Drawing.Color.DimGray;
            this.btnHelp.ForeColorMouseLeave = System.Drawing.Color.White;
            this.btnHelp.ForeColorOnMouseUp = System.Drawing.Color.DarkGray;
            this.btnHelp.Location = new System.Drawing.Point(729, 10);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(29, 19);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = string.Empty;
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.AutoSize = true;
            this.btnSetting.BackColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.EnabledMouseUp = false;
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.ForeColorMouseDown = System.Drawing.Color.Silver;
            this.btnSetting.ForeColorMouseEnter = System.Drawing.Color.DimGray;
            this.btnSetting.ForeColorMouseLeave = System.Drawing.Color.White;
            this.btnSetting.ForeColorOnMouseUp = System.Drawing.Color.DarkGray;
            this.btnSetting.Location = new System.Drawing.Point(653, 10);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(43, 19);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = string.Empty;
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.AutoSize = true;
            this.btnRegister.BackColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.EnabledMouseUp = false;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.ForeColorMouseDown = System.Drawing.Color.Silver;
            this.btnRegister.ForeColorMouseEnter = System.Drawing.Color.DimGray;
            this.btnRegister.ForeColorMouseLeave = System.Drawing.Color.White;
            this.btnRegister.ForeColorOnMouseUp = System.Drawing.Color.DarkGray;
            this.btnRegister.Location = new System.Drawing.Point(571, 10);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(49, 19);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = string.Empty;
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.ClientSize = new System.Drawing.Size(882, 622);
            this.Controls.Add(this.tabBackup);
            this.Controls.Add(this.tabOptimiz);
            this.Controls.Add(this.tabScan);
            this.Controls.Add(this.tabOerview);
            this.Controls.Add(this.panBGMain);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnRegister);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = string.Empty;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.Controls.SetChildIndex(this.btnRegister, 0);
            this.Controls.SetChildIndex(this.btnSetting, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.panBGMain, 0);
            this.Controls.SetChildIndex(this.tabOerview, 0);
            this.Controls.SetChildIndex(this.tabScan, 0);
            this.Controls.SetChildIndex(this.tabOptimiz, 0);
            this.Controls.SetChildIndex(this.tabBackup, 0);
            this.panBGMain.ResumeLayout(false);
            this.panBGMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabOptimiz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabOerview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only RegBackup and RegScan trigger work; any other task type is ignored. BeginInvoke
        /// returns at once, and the queued call runs later on the form's thread.
        /// </summary>
        void GetTaskPlanCenter_DoTask(TaskPlanCenter.TaskType type)
        {
            switch (type)
            {
                case TaskPlanCenter.TaskType.RegBackup:
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        AutoRegBackup();
                    });
                    break;

                case TaskPlanCenter.TaskType.RegScan:
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        AutoRegScan();
                    });
                    break;
                default:
                    break;
            }
        }

        void InitControlLan()
        {
            // Only the form's direct children are visited, so controls inside panBGMain are not
            // localized here. Text is looked up by control Name, so renaming a control in the
            // designer changes the string it receives.
            foreach (Control control in this.Controls)
            {
                if (control is ButtonLabel || control is TabButtonAdv)
                {
                    control.Text = Language.GetStringMainForm(control.Name);
                }
            }
        }

        void AutoRegScan()
        {
            // A scheduled scan is dropped, not deferred, while a scan or clean is already in
            // progress.
            if (CMM.IsBeingClean || CMM.IsBeingScan)
                return;
            // Switches to the scan page first. It then sets AutoCleanErrors before starting, so
            // the scan sees the flag when it begins.
            tabOerview_Click(this.tabScan, null);
            scanUC1.AutoCleanErrors = true;
            this.scanUC1.btnStartScan_Click(null, null);
        }

        void AutoRegBackup()
        {
            // A scheduled backup is dropped while another backup is running.
            if (CMM.IsBeingBackup)
                return;
            this.tabOerview_Click(this.tabBackup, null);
            this.backupUC1.btnBackupRegFull_Click(null, null);
        }

        void scanUC1_ShowRegForm(int iCleanNum)
        {
            // Passes the clean count from the scan page and NeedOptimizeNum from the optimize
            // page. Dispose is called because a form shown with ShowDialog is not disposed when it
            // closes.
            RegisterForm form = new RegisterForm(iCleanNum, optimizUC1.NeedOptimizeNum);
            form.ShowDialog();
            form.Dispose();
        }

        private void TabControl_WorkAction(UserControlTab.WorkState eWorkState)
        {
            if (eWorkState == UserControlTab.WorkState.Running)
            {
                // The chained assignment sets all four tabs from one value. Any state other than
                // Running re-enables them all.
                tabOerview.Enabled = tabScan.Enabled = tabBackup.Enabled = tabOptimiz.Enabled = false;
            }
            else
            {
                tabOerview.Enabled = tabScan.Enabled = tabBackup.Enabled = tabOptimiz.Enabled = true;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled and turned into Hide. Other reasons, such as Windows
            // shutdown or Application.Exit, still close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // These subscriptions are made before base.OnLoad raises the Load event.
            TaskPlanCenter.GetTaskPlanCenter.FinishScan += new TaskPlanCenter.FinishScanDelegate(GetTaskPlanCenter_FinishScan);
            TaskPlanCenter.GetTaskPlanCenter.UpdateBackupState += new TaskPlanCenter.UpdateBackupStateDelegate(GetTaskPlanCenter_UpdateBackupState);
            base.OnLoad(e);
        }

        /// <summary>
        /// Unknown names are ignored. Only the scan button also starts work; the other two just
        /// switch tabs.
        /// </summary>
        void overviewUC1_ButtonClickEvent(string strButtonName)
        {
            // The overview page passes the Name of the button that was clicked.
            if (strButtonName == "btnScan")
            {
                this.tabOerview_Click(this.tabScan, null);
                this.scanUC1.btnStartScan_Click(null, null);
            }
            else if (strButtonName == "btnOptimize")
            {
                this.tabOerview_Click(this.tabOptimiz, null);
            }
            else if (strButtonName == "btnBackup")
            {
                this.tabOerview_Click(this.tabBackup, null);
            }
        }

        /// <summary>
        /// Stores the backup state the same way as backupUC1_UpdateBackupState. It also calls
        /// LoadBackup so the backup page shows the new entry.
        /// </summary>
        void GetTaskPlanCenter_UpdateBackupState(string strLastBackupTime, string strBackupType)
        {
            //写入配置信息
            CMM.WriteOptionUser("RegistryBackup", "LastRegBackupTime", strLastBackupTime);
            CMM.WriteOptionUser("RegistryBackup", "LastBackupType", strBackupType);
            //刷新主面板
            overviewUC1.InfoView.LastRegBackupTime = strLastBackupTime;
            overviewUC1.InfoView.LastBackupType = strBackupType;
            overviewUC1.RefreshView();
            //刷新备份页面
            backupUC1.LoadBackup();
        }

        /// <summary>
        /// Handles scans reported by TaskPlanCenter with the same steps as scanUC1_FinishScan. The
        /// error count is written as a string.
        /// </summary>
        void GetTaskPlanCenter_FinishScan(string lastScanTime, int iErrorNum)
        {
            //写入配置信息
            CMM.WriteOptionUser("RegistryScan", "LastRegScanTime", lastScanTime);
            CMM.WriteOptionUser("RegistryScan", "ScanRegErrorNum", iErrorNum.ToString());
            //刷新主面板
            overviewUC1.InfoView.LastRegScanTime = lastScanTime;
            overviewUC1.InfoView.LastScanRegErrorNum = iErrorNum;
            overviewUC1.RefreshView();
        }

        void backupUC1_UpdateBackupState(string strLastBackupTime, string strBackupType)
        {
            //写入配置信息
            CMM.WriteOptionUser("RegistryBackup", "LastRegBackupTime", strLastBackupTime);
            CMM.WriteOptionUser("RegistryBackup", "LastBackupType", strBackupType);
            //刷新主面板
            overviewUC1.InfoView.LastRegBackupTime = strLastBackupTime;
            overviewUC1.InfoView.LastBackupType = strBackupType;
            overviewUC1.RefreshView();
        }

        void optimizUC1_UpdateOptimizeState(bool bolNeedOptimize)
        {
            overviewUC1.InfoView.NeedSysOptimize = bolNeedOptimize;
            // Reads the page's m_LastOptimizeTime field, so the page must set it before raising
            // UpdateOptimizeState.
            overviewUC1.InfoView.LastOptimizeTime = optimizUC1.m_LastOptimizeTime;
            //写入配置信息
            CMM.WriteOptionUser("SystemOptimize", "LastSysOptimizeTime", optimizUC1.m_LastOptimizeTime);
            overviewUC1.RefreshView();
        }

        void scanUC1_FinishScan(string lastScanTime, int iErrorNum)
        {
            //写入配置信息
            CMM.WriteOptionUser("RegistryScan", "LastRegScanTime", lastScanTime);
            CMM.WriteOptionUser("RegistryScan", "ScanRegErrorNum", iErrorNum.ToString());
            //刷新主面板
            overviewUC1.InfoView.LastRegScanTime = lastScanTime;
            overviewUC1.InfoView.LastScanRegErrorNum = iErrorNum;
            overviewUC1.RefreshView();
        }

        void scanUC1_FinishClean(int iCleanNum)
        {
            // Keeps a running total: a stored 120 plus a clean of 15 gives 135. That total is
            // saved and put back into InfoView, so the next clean adds to 135.
            int iTotalRegNum = overviewUC1.InfoView.TotalRegNum + iCleanNum;
            //写入配置信息
            CMM.WriteOptionUser("RegistryClean", "CleanRegNum", iTotalRegNum.ToString());
            overviewUC1.InfoView.TotalRegNum = iTotalRegNum;
            //刷新主面板
            overviewUC1.RefreshView();
        }

        void tabOerview_Click(object sender, EventArgs e)
        {
            // Also called directly with a tab as sender and null args. Clicking the tab that is
            // already checked does nothing: no refresh and no Active call.
            TabButtonAdv tab = sender as TabButtonAdv;
            if (tab.Checked)
            {
                return;
            }
            // At most one tab is checked at a time, so the loop stops at the first checked tab it
            // finds.
            foreach (TabButtonAdv tabTmp in m_arrTabButtonAdv)
            {
                if (tabTmp.Checked)
                {
                    tabTmp.Checked = false;
                    break;
                }
            }
            tab.Checked = true;
            // The pages overlap in panBGMain, so BringToFront is what makes the chosen page
            // visible. The cast requires each page to derive from UserControlTab.
            if (tab.SelectedControl != null)
            {
                tab.SelectedControl.BringToFront();
                tab.SelectedControl.Refresh();
                (tab.SelectedControl as UserControlTab).Active();
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // A registered user sees the registration info form; anyone else sees the registration
            // form. The using block disposes either one once the modal dialog closes.
            if (CMM.RegisterUser)
            {
                using (RegisterInfoForm form = new RegisterInfoForm())
                    form.ShowDialog();
            }
            else
            {
                using (RegisterForm form = new RegisterForm())
                    form.ShowDialog();
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Passing this makes the main form the owner of the modal options dialog.
            using (OptionForm form = new OptionForm())
                form.ShowDialog(this);
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            // Each read of a Properties.Resources image builds a new Bitmap, so it is disposed
            // after every paint. The logo is drawn at its natural size at (38, 7), above the tabs,
            // which start at y 68.
            using (Bitmap logo = Properties.Resources.logo)
                g.DrawImage(logo, 38, 7, logo.Width, logo.Height);
        }

        void btnHelp_Click(object sender, EventArgs e)
        {
            CMM.RunWithIE("http://help.regtool.example");
        }
    }
}
