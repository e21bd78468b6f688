/*
 * Lists registry backup files as BackupItem rows, makes new full backups by exporting HKEY_USERS
 * with REGEDIT on a worker thread, imports a chosen backup on another thread, and restores the
 * newest file from a second folder through RegScanner. OnLoad sets the restore-last button state
 * and fills the list; Active only repeats the button check. A backup first adds a placeholder row
 * flagged as being backed up. When the export ends, a UI-thread callback either removes that row
 * or gives it the file path and attaches the restore handler. Worker threads reach controls only
 * through Invoke or BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace CALNOREN
{
    /// <summary>
    /// 备份UC类
    /// </summary>
    public class BackupUC : UserControlTab
    {
        #region 变量定义
        private IContainer components = null;
        private PanelEx panelEx1;
        private ButtonAdv btnBackupRegFull;
        private PanelEx panBackupDetailBG;
        /// <summary>
        /// Every child of this panel is cast to BackupItem by the foreach loops below, so adding
        /// any other control type here would make those loops throw.
        /// </summary>
        private Panel panBackupDetail;
        private ButtonAdvB btnRestoreLast;
        private Label labDescUp;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label labDescDown;

        /// <summary>
        /// Raised once after a backup succeeds, on the UI thread, with the current time as text and
        /// the name of BackupType.Full.
        /// </summary>
        public delegate void UpdateBackupStateDelegate(String strLastBackupTime, String strBackupType);
        /// <summary>
        /// 刷新备份状态
        /// </summary>
        public event UpdateBackupStateDelegate UpdateBackupState;
        public enum BackupType
        {
            Full
        }
        #endregion

        #region 组件初始化
        /// <summary>
        /// 创建 BackupUC 类
        /// </summary>
        public BackupUC()
        {
            // InitControlLan must run after InitializeComponent, because it writes to controls
            // that are created there.
            InitializeComponent();
            InitControlLan();
        }
        /// <summary>
        /// 释放资源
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
        /// 初始化控件布局
        /// </summary>
        private void InitializeComponent()
        {
            this.panBackupDetailBG = new PanelEx();
            this.panBackupDetail = new Panel();
            this.panelEx1 = new PanelEx();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.labDescDown = new Label();
            this.labDescUp = new Label();
            this.btnRestoreLast = new ButtonAdvB();
            this.btnBackupRegFull = new ButtonAdv();
            this.panBackupDetailBG.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.btnBackupRegFull)).BeginInit();
            this.SuspendLayout();
            // 
            // panBackupDetailBG
            // 
            this.panBackupDetailBG.AutoScroll = true;
            this.panBackupDetailBG.BackColor = Color.FromArgb(246, 246, 246);
            this.panBackupDetailBG.BorderColor = Color.FromArgb(175, 175, 175);
            this.panBackupDetailBG.Controls.Add(this.panBackupDetail);
            this.panBackupDetailBG.Location = new Point(319, 120);
            this.panBackupDetailBG.Name = "panBackupDetailBG";
            this.panBackupDetailBG.ShowHeader = false;
            this.panBackupDetailBG.Size = new Size(501, 280);
            this.panBackupDetailBG.TabIndex = 3;
            this.panBackupDetailBG.TrimColor = Color.FromArgb(246, 246, 246);
            // 
            // panBackupDetail
            // 
            this.panBackupDetail.AutoScroll = true;
            this.panBackupDetail.Location = new Point(2, 2);
            this.panBackupDetail.Name = "panBackupDetail";
            this.panBackupDetail.Size = new Size(497, 275);
            this.panBackupDetail.TabIndex = 6;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.FromArgb(246, 246, 246);
            this.panelEx1.BorderColor = Color.FromArgb(175, 175, 175);
            this.panelEx1.Controls.Add(this.pictureBox3);
            this.panelEx1.Controls.Add(this.pictureBox2);
            this.panelEx1.Controls.Add(this.labDescDown);
            this.panelEx1.Controls.Add(this.labDescUp);
            this.panelEx1.Location = new Point(25, 40);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.ShowHeader = false;
            this.panelEx1.Size = new Size(225, 360);
            this.panelEx1.TabIndex = 3;
            this.panelEx1.TrimColor = Color.FromArgb(246, 246, 246);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = CALNOREN.Properties.Resources.blue_backup;
            this.pictureBox3.Location = new Point(28, 178);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(48, 48);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = CALNOREN.Properties.Resources.registry;
            this.pictureBox2.Location = new Point(28, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(48, 48);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // labDescDown
            // 
            this.labDescDown.ForeColor = Color.FromArgb(65, 65, 65);
            this.labDescDown.Location = new Point(25, 226);
            this.labDescDown.Name = "labDescDown";
            this.labDescDown.Size = new Size(177, 118);
            this.labDescDown.TabIndex = 0;
            this.labDescDown.Text = "labDescDown";
            this.labDescDown.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labDescUp
            // 
            this.labDescUp.ForeColor = Color.FromArgb(65, 65, 65);
            this.labDescUp.Location = new Point(25, 55);
            this.labDescUp.Name = "labDescUp";
            this.labDescUp.Size = new Size(177, 118);
            this.labDescUp.TabIndex = 0;
            this.labDescUp.Text = "labDescUp";
            this.labDescUp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnRestoreLast
            // 
            this.btnRestoreLast.AutoSize = true;
            this.btnRestoreLast.BackColor = Color.FromArgb(246, 246, 246);
            this.btnRestoreLast.ColorBorderMouseDown = Color.FromArgb(3, 130, 238);
            this.btnRestoreLast.ColorBorderMouseEnter = Color.FromArgb(21, 120, 205);
            this.btnRestoreLast.ColorBorderMouseLeave = Color.FromArgb(5, 96, 174);
            this.btnRestoreLast.ColorFillMouseDown = Color.FromArgb(3, 130, 238);
            this.btnRestoreLast.ColorFillMouseEnter = Color.FromArgb(62, 166, 254);
            this.btnRestoreLast.ColorFillMouseLeave = Color.FromArgb(0, 138, 255);
            this.btnRestoreLast.ColorForeMouseDown = Color.White;
            this.btnRestoreLast.ColorForeMouseEnter = Color.White;
            this.btnRestoreLast.ColorForeMouseLeave = Color.White;
            this.btnRestoreLast.EnabledMouseUp = false;
            this.btnRestoreLast.ForeColor = Color.White;
            this.btnRestoreLast.Location = new Point(532, 412);
            this.btnRestoreLast.Name = "btnRestoreLast";
            this.btnRestoreLast.Size = new Size(241, 24);
            this.btnRestoreLast.TabIndex = 8;
            this.btnRestoreLast.Text = "btnRestoreLast";
            this.btnRestoreLast.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRestoreLast.Click += new EventHandler(this.btnRestoreLast_Click);
            // 
            // btnBackupRegFull
            // 
            this.btnBackupRegFull.BackColor = Color.Transparent;
            this.btnBackupRegFull.Checked = false;
            this.btnBackupRegFull.EnabledMouseUp = true;
            this.btnBackupRegFull.Image = CALNOREN.Properties.Resources.registrybackup13;
            this.btnBackupRegFull.Location = new Point(346, 40);
            this.btnBackupRegFull.Name = "btnBackupRegFull";
            this.btnBackupRegFull.Object1 = null;
            this.btnBackupRegFull.Object2 = null;
            this.btnBackupRegFull.Size = new Size(442, 60);
            this.btnBackupRegFull.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnBackupRegFull.TabIndex = 5;
            this.btnBackupRegFull.TabStop = false;
            this.btnBackupRegFull.Text = "btnBackupRegFull";
            this.btnBackupRegFull.UButtonType = ButtonAdv.ButtonType.Normal;
            this.btnBackupRegFull.UMouseDownImg = CALNOREN.Properties.Resources.registrybackup13;
            this.btnBackupRegFull.UMouseEnterImg = CALNOREN.Properties.Resources.registrybackup2;
            this.btnBackupRegFull.UMouseLeaveImg = CALNOREN.Properties.Resources.registrybackup13;
            this.btnBackupRegFull.UMouseUpImg = CALNOREN.Properties.Resources.registrybackup2;
            this.btnBackupRegFull.UTextFont = new Font(FontFamily.GenericSansSerif, 9F);
            this.btnBackupRegFull.UTextForeColor = Color.FromArgb(54, 67, 72);
            this.btnBackupRegFull.Click += new EventHandler(this.btnBackupRegFull_Click);
            // 
            // BackupUC
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.Controls.Add(this.btnRestoreLast);
            this.Controls.Add(this.btnBackupRegFull);
            this.Controls.Add(this.panBackupDetailBG);
            this.Controls.Add(this.panelEx1);
            this.Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BackupUC";
            this.Size = new Size(846, 445);
            this.panBackupDetailBG.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.btnBackupRegFull)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The button state is set before the list loads, and both run before the base OnLoad
            // raises Load.
            CheckBackupReg();
            LoadBackup();
            base.OnLoad(e);
        }
        /// <summary>
        /// 是否已经激活
        /// </summary>
        internal override void Active()
        {
            // Only the restore-last button is refreshed on activation; the backup list is left as
            // it is.
            CheckBackupReg();
        }
        /// <summary>
        /// 控件多语言控制
        /// </summary>
        private void InitControlLan()
        {
            btnRestoreLast.Text = Language.GetStringBackupUC("btnRestoreLast");
            labDescUp.Text = Language.GetStringBackupUC(labDescUp.Name);
            labDescDown.Text = Language.GetStringBackupUC(labDescDown.Name);
        }
        /// <summary>
        /// 放置备份文件列表
        /// </summary>
        public void LoadBackup()
        {
            // The list is cleared first, so calling LoadBackup again rebuilds the rows and does
            // not duplicate them.
            panBackupDetail.Controls.Clear();
            string strBackFullDirectory = CMM.GetRegBackupPathAll;
            // If the backup folder is missing, the list stays empty.
            if (Directory.Exists(strBackFullDirectory) == false)
                return;
            String[] strFullFileName = Directory.GetFiles(strBackFullDirectory, SConfig.BackupFileMask);
            if (strFullFileName != null && strFullFileName.Length < 1)
                return;
            foreach (String _RegPath in strFullFileName)
            {
                // AddBackupItem skips files that no longer exist, files under 1024 bytes and names
                // that do not parse as tick counts, so not every matched file becomes a row.
                AddBackupItem(_RegPath);
            }
        }
        #endregion

        #region 备份 开始
        /// <summary>
        /// 按钮开始备份注册表
        /// </summary>
        public void btnBackupRegFull_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the worker's UI callback enables it again, which
            // blocks a second backup from starting while one is running.
            btnBackupRegFull.Enabled = false;
            // The placeholder row has an empty path and the being-backed-up flag. The callback
            // finds it later by that flag.
            this.AddBackupItem(Language.GetStringBackupUC("BackingUp"), isBeingBackup: true);
            Thread th = new Thread(BackupRegFull);
            // As a background thread it does not keep the process alive if the form closes
            // mid-export.
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// 备份注册表
        /// </summary>
        private void BackupRegFull()
        {
            // The shared flag stays true for the whole export and is cleared in finally, even if
            // an exception was swallowed.
            CMM.IsBeingBackup = true;
            try
            {
                // Controls belong to the UI thread: this worker hands each update over.
                this.Invoke(new MethodInvoker(delegate
                {
                    // Invoke waits for the UI thread, so the running state and wait cursor are set
                    // before the export starts.
                    Work(WorkState.Running);
                    this.Cursor = Cursors.WaitCursor;
                }));
                String strFullFileName;
                String strFullDirectory = CMM.GetRegBackupPathAll;
                if (Directory.Exists(strFullDirectory) == false)
                    Directory.CreateDirectory(strFullDirectory);
                // The current DateTime tick count makes up the variable part of the file name.
                // That is what the row code later parses back into a date.
                strFullFileName = DateTime.Now.Ticks.ToString();
                strFullFileName = strFullDirectory + SConfig.UserRegEdit + strFullFileName + SConfig.RegFileExtension;
                // The file is quoted: the data folder may hold spaces.
                String strCommand = "REGEDIT /A \"" + strFullFileName + "\" HKEY_USERS";
                CMM.RunSystemCommand(strCommand, false);
                // BeginInvoke does not wait. Because the finally block queues its own BeginInvoke
                // after this one, on the same control, Work(Finished) runs after this callback.
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    this.Cursor = Cursors.Default;
                    btnBackupRegFull.Enabled = true;
                    // A missing export file counts as a failure: the placeholder row is removed
                    // with an error message.
                    if (CMM.FileExist(strFullFileName) == false)
                    {//文件 Delete
                        DeleteBackupItem(Language.GetStringBackupUC("FileBackupErr"));
                        return;
                    }
                    FileInfo fiBackupReg = new FileInfo(strFullFileName);
                    // This uses the same 1024-byte threshold as AddBackupItem, so any file kept
                    // here would also appear when the list is reloaded.
                    if (fiBackupReg.Length < 1024)
                    {//文件小于 1KB Delete
                        DeleteBackupItem(Language.GetStringBackupUC("FileLengthBackupErr"));
                        return;
                    }
                    String strBackRegText = null;
                    String strFileShortName = Path.GetFileNameWithoutExtension(strFullFileName);
                    try
                    {
                        // If the name without extension does not convert to Int64, the empty catch
                        // skips the row update, the state event and the register dialog, and the
                        // placeholder stays flagged.
                        DateTime dtFileName = new DateTime(Convert.ToInt64(strFileShortName));
                        strBackRegText = "lbBackTime" + dtFileName.ToString();
                        // Only the first flagged row is filled. The break also ends the loop right
                        // after that row is changed.
                        foreach (BackupItem backupItem in panBackupDetail.Controls)
                        {
                            if (backupItem.m_IsBeingBackup == true)
                            {
                                backupItem.SetBackupInfo(strFullFileName, strBackRegText, isBeingBackup: false);
                                // The restore handler is attached only now, so a placeholder row
                                // never starts a restore.
                                backupItem.RestoreRegedit += new BackupItem.RestoreRegeditDelegate(backupItem_RestoreRegedit);
                                break;
                            }
                        }
                        if (UpdateBackupState != null)
                            UpdateBackupState(DateTime.Now.ToString(), BackupType.Full.ToString());
                        // This dialog is queued with BeginInvoke rather than shown inline, so the
                        // current callback completes before the modal dialog opens.
                        if (CMM.RegisterUser == false)
                            BeginInvoke(new MethodInvoker(delegate()
                            {
                                new RegisterForm(dtFileName, "triBinOrganiImaginaireBuross").ShowDialog();
                            }));
                    }
                    catch
                    { }
                }));
            }
            catch { }
            finally
            {
                this.BeginInvoke(new MethodInvoker(delegate { Work(WorkState.Finished); }));
                // This runs on the worker right after the work is queued, so the flag can clear
                // before the queued UI callbacks have run.
                CMM.IsBeingBackup = false;
            }
        }
        /// <summary>
        /// 删除备份项目
        /// </summary>
        /// <param name="strDeleteMessage"></param>
        private void DeleteBackupItem(String strDeleteMessage)
        {
            // Only the first flagged row is removed. The break is needed because changing Controls
            // while enumerating it would break the enumerator.
            foreach (BackupItem backupItem in panBackupDetail.Controls)
            {
                if (backupItem.m_IsBeingBackup == true)
                {
                    panBackupDetail.Controls.Remove(backupItem);
                    SM.ShowInfo(strDeleteMessage);
                    break;
                }
            }
        }
        /// <summary>
        /// 新建备份项
        /// </summary>
        /// <param name="strFullFileName"></param>
        private void AddBackupItem(String strFullFileName)
        {
            // Files that are missing or smaller than 1024 bytes are dropped without any message.
            if (CMM.FileExist(strFullFileName) == false)
                return;
            FileInfo fiBackupReg = new FileInfo(strFullFileName);
            if (fiBackupReg.Length < 1024)
                return;

            String strBackRegText = null;
            String strFileShortName = Path.GetFileNameWithoutExtension(strFullFileName);
            try
            {
                // For example, a name without extension of "638400000000000000" becomes the
                // DateTime with that many ticks. A non-numeric name throws, and the empty catch
                // skips the file.
                DateTime dtFileName = new DateTime(Convert.ToInt64(strFileShortName));
                strBackRegText = "lbBackTime" + dtFileName.ToString();
                BackupItem backupItem = new BackupItem(strFullFileName, strBackRegText);
                // A Top-docked control brought to the front of the z-order docks last, so each new
                // row sits below the rows already added.
                backupItem.Dock = DockStyle.Top;
                panBackupDetail.Controls.Add(backupItem);
                backupItem.BringToFront();
                backupItem.RestoreRegedit += new BackupItem.RestoreRegeditDelegate(backupItem_RestoreRegedit);
            }
            catch
            { }
        }
        //还原 开始
        /// <summary>
        /// 还原注册表
        /// </summary>
        /// <param name="strBackFullFileName"></param>
        private void backupItem_RestoreRegedit(String strBackFullFileName)
        {
            // Nothing changes unless the user answers Yes.
            if (SM.ShowQuestion(Language.GetStringBackupUC("Restore_Question"), MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The row text is changed on the UI thread before the worker starts.
                this.SetBackupItemInfo(strBackFullFileName, Language.GetStringBackupUC("Restoring"));

                // IsBackground is not set, so this is a foreground thread: the process stays alive
                // until the import returns.
                Thread th = new Thread(this.RestoreRegeditStart);
                th.Start(strBackFullFileName);
            }
        }
        /// <summary>
        /// 设置备份项信息
        /// </summary>
        /// <param name="strBackFullFileName"></param>
        /// <param name="strInfo"></param>
        private void SetBackupItemInfo(String strBackFullFileName, String strInfo)
        {
            // Every row whose path matches is updated, with no break. Placeholder rows have an
            // empty path and never match a real file.
            foreach (BackupItem backupItem in panBackupDetail.Controls)
            {
                if (backupItem.m_BackFullFileName == strBackFullFileName)
                    backupItem.SetInfo(strInfo);
            }
        }

        private void RestoreRegeditStart(Object obj)
        {
            // Set only when the import ran and regedit reported no error.
            bool bRestored = false;
            try
            {
                // Controls belong to the UI thread: this worker hands each update over.
                this.Invoke(new MethodInvoker(delegate
                {
                    // The whole control is disabled while the import runs, so no other backup or
                    // restore can start from it.
                    this.Enabled = false;
                    Work(WorkState.Running);
                    this.Cursor = Cursors.WaitCursor;
                }));
                String strBackFullFileName = obj.ToString();
                // /s imports the file without regedit's confirmation prompt. The file is quoted:
                // the data folder may hold spaces.
                String strCommand = "REGEDIT /s \"" + strBackFullFileName + "\"" + SConfig.REGEDITHILITE;
                // bRestored takes the command's result. If an exception is thrown, it keeps false
                // and the failure branch runs.
                bRestored = CMM.RunCommandWithHidden(SConfig.REGEDITHIN, strCommand);
            }
            catch { }
            finally
            {
                // This runs in finally through Invoke, so the control is re-enabled and the cursor
                // reset even when the command throws.
                this.Invoke(new MethodInvoker(delegate
                {
                    this.Enabled = true;
                    this.Cursor = Cursors.Default;
                    Work(WorkState.Finished);
                    if (bRestored)
                    {
                        SM.ShowInfo(Language.GetStringBackupUC("RestoreSuccDo"));
                        string strFormat = Language.GetStringBackupUC("lbLastBackupTime");
                        // On success the row shows the localized format filled with the current
                        // time, not with the file's own time.
                        this.SetBackupItemInfo(obj.ToString(), String.Format(strFormat, DateTime.Now.ToString()));
                    }
                    else
                    {
                        SM.ShowInfo(Language.GetStringBackupUC("RestoreFailDo"));
                        this.SetBackupItemInfo(obj.ToString(), Language.GetStringBackupUC("RestoreFailDo"));
                    }
                }));
            }
        }

        /// <summary>
        /// 新建备份项，用以提示更改
        /// </summary>
        /// <param name="strInfoText"></param>
        /// <param name="isBeingBackup"></param>
        private void AddBackupItem(String strInfoText, Boolean isBeingBackup)
        {
            try
            {
                // The empty path keeps SetBackupItemInfo from matching this row. No restore
                // handler is attached to it.
                BackupItem backupItem = new BackupItem("", strInfoText, isBeingBackup);
                backupItem.Dock = DockStyle.Top;
                panBackupDetail.Controls.Add(backupItem);
                backupItem.BringToFront();
            }
            catch
            { }
        }
        #endregion
        /// <summary>
        /// 检查是否存在备份
        /// btnRestore 按钮状态
        /// </summary>
        private Boolean CheckBackupReg()
        {
            // This checks a different folder and mask from LoadBackup: the button is enabled only
            // when at least one matching file exists there.
            String[] result = Directory.GetFiles(CMM.GetRegBackupPathInc, SConfig.IncrementalBackupFileMask);
            if (result.Length > 0)
            {
                btnRestoreLast.Enabled = true;
                return true;
            }
            btnRestoreLast.Enabled = false;
            return false;
        }

        #region 恢复上次的实现 开始
        /// <summary>
        /// 获取最近将要还原的文件
        /// </summary>
        private String GetLastFullFileName            //该目录下的文件中返回创建时间最晚的那个文件名//
        {
            get
            {
                // Precondition: at least one matching file, or arrTimestamps[0] throws. Each name
                // without extension must parse as Int64.
                String[] arrFileNames = Directory.GetFiles(CMM.GetRegBackupPathInc, SConfig.UserRegImitationEdit + "*");   //获得目录下的所有文件
                int i, count = arrFileNames.Length;
                int j = 0;
                long[] arrTimestamps = new long[count];
                for (i = 0; i < count; i++)
                {
                    //得到时间戳临时变量
                    arrTimestamps[i] = System.Int64.Parse(Path.GetFileNameWithoutExtension(arrFileNames[i]));  //将时间由文件名转换为时间戳
                }
                // For example, names 100, 300 and 200 give j = 1, so the file named 300 is
                // returned. Because the test is strictly greater-than, a tie keeps the earlier
                // index.
                long lNewest = arrTimestamps[0];  //用时间戳临时寄存器,记录最新时间，先默认假设数组第0个时间就是最晚的
                for (i = 1; i < count; i++)       //在数组范围内找出最晚的那个时间和数组脚标
                {
                    if (arrTimestamps[i] > lNewest)
                    {
                        j = i;
                        lNewest = arrTimestamps[i];
                    }
                }
                return arrFileNames[j];              //返回最晚时间的文件名
            }
        }
        /// <summary>
        /// 修复上次增量更改
        /// </summary>
        private void btnRestoreLast_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not start a restore.
            DialogResult dResult = MessageBox.Show(Language.GetStringBackupUC("RstdiagMessage"), Language.GetStringBackupUC("RstdiagTitle"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dResult == DialogResult.Yes)
            {
                // DoEvents lets the closed dialog's area repaint before the restore runs
                // synchronously on the UI thread.
                Application.DoEvents();
                String strLastFile = GetLastFullFileName;
                RegScanner.Scanner rcScanner = new RegScanner.Scanner();
                Boolean isResult = rcScanner.StartRestore(strLastFile);
                if (isResult == true)
                {
                    // Deleting the restored file means the next click picks the next newest one.
                    System.IO.File.Delete(strLastFile);   //删除备份文件防止误操作
                    MessageBox.Show(Language.GetStringBackupUC("RstdiagMessage3"), Language.GetStringBackupUC("MainFormTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(Language.GetStringBackupUC("RstdiagMessage2"), Language.GetStringBackupUC("MainFormTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The button is disabled again once no matching file remains.
                CheckBackupReg();
            }
        }
        #endregion
    }
}
