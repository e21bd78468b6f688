/*
 * Shows a settings dialog for starting with the system, checking for updates and scheduled
 * clean-up and back-up. Constructors build the controls, may pick a starting tab, then fill
 * captions and combo items. The Load handler copies values from Paras into the controls, and OK
 * writes them back. Schedules are stored as minutes: -1 when off, otherwise 1440, 4320 or 10080
 * (1, 3 or 7 days). Start with system is not kept in Paras; it is read and written as a shortcut
 * in the user's Startup folder. Users for whom CMM.RegisterUser is false cannot keep either
 * schedule switched on.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace CALNOREN
{
    internal class OptionForm : BaseForm
    {
        public OptionForm()
        {
            this.InitializeComponent();
            DragControl.SetDrag(this);
            InitControlLan();
        }

        /// <summary>
        /// Index 0 opens tabOption and 1 opens tabSchedule; any other value leaves the designer's
        /// SelectedIndex of 0, which is tabOption.
        /// </summary>
        public OptionForm(int tabSelectIndex)
        {
            InitializeComponent();
            DragControl.SetDrag(this);
            switch (tabSelectIndex)
            {
                case 0:
                    tabControlAdv1.SelectedTab = tabOption;
                    break;
                case 1:
                    tabControlAdv1.SelectedTab = tabSchedule;
                    break;
            }
            // InitControlLan must run before Load, because it adds the combo items that Load
            // selects by index 0 to 2; with empty combos those assignments would be out of range.
            InitControlLan();
        }

        /// <summary>
        /// Each caption is looked up by the control's Name. The three combo items are added in the
        /// fixed order every day, every 3 days, every week, and Load and btnOK_Click map indexes 0,
        /// 1 and 2 to that order. A second call would append duplicate items, so each constructor
        /// calls it once.
        /// </summary>
        private void InitControlLan()
        {
            //Form               
            btnOK.Text = Language.GetStringOptionForm(btnOK.Name);
            btnCancel.Text = Language.GetStringOptionForm(btnCancel.Name);
            //tabOption
            tabOption.Text = Language.GetStringOptionForm(tabOption.Name);
            tabSchedule.Text = Language.GetStringOptionForm(tabSchedule.Name);
            chkAutoRun.Text = Language.GetStringOptionForm(chkAutoRun.Name);
            chkCheckUpdate.Text = Language.GetStringOptionForm(chkCheckUpdate.Name);
            //Schedule
            chkAutoBackup.Text = Language.GetStringOptionForm(chkAutoBackup.Name);
            chkAutoClean.Text = Language.GetStringOptionForm(chkAutoClean.Name);
            cbbAutoBackupTime.Items.Add(Language.GetStringOptionForm("EveryDay"));
            cbbAutoBackupTime.Items.Add(Language.GetStringOptionForm("Every3Days"));
            cbbAutoBackupTime.Items.Add(Language.GetStringOptionForm("EveryWeek"));

            cbbAutoCleanTime.Items.Add(Language.GetStringOptionForm("EveryDay"));
            cbbAutoCleanTime.Items.Add(Language.GetStringOptionForm("Every3Days"));
            cbbAutoCleanTime.Items.Add(Language.GetStringOptionForm("EveryWeek"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkAutoClean_CheckedChange(EventArgs e)
        {
            // The combo follows the checkbox. If an unregistered user ticks the box, the tick is
            // undone and RegisterForm is shown modally over this dialog.
            cbbAutoCleanTime.Enabled = chkAutoClean.Checked;
            if (chkAutoClean.Checked && !CMM.RegisterUser)
            {
                chkAutoClean.Checked = false;
                RegisterForm frmUpdate = new RegisterForm();
                frmUpdate.ShowDialog(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkAutoBackup_CheckedChange(EventArgs e)
        {
            // This works the same as the clean-up handler, but for the back-up checkbox and combo.
            cbbAutoBackupTime.Enabled = chkAutoBackup.Checked;
            if (chkAutoBackup.Checked && !CMM.RegisterUser)
            {
                chkAutoBackup.Checked = false;
                RegisterForm frmUpdate = new RegisterForm();
                frmUpdate.ShowDialog(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionForm_Load(object sender, EventArgs e)
        {
            chkCheckUpdate.Checked = Paras.AutoCheckUpdate;

            // A stored value becomes checkbox, enabled state and index, for example 4320 = 3 *
            // 1440 gives checked with index 1. A value of -1 and any unknown value both leave the
            // box unchecked and preselect index 1, so ticking it later shows 3 days.
            switch (Paras.AutoCleanTime)
            {
                case -1:
                    chkAutoClean.Checked = false;
                    cbbAutoCleanTime.Enabled = false;
                    cbbAutoCleanTime.SelectedIndex = 1;
                    break;
                case 1440:
                    chkAutoClean.Checked = true;
                    cbbAutoCleanTime.Enabled = true;
                    cbbAutoCleanTime.SelectedIndex = 0;
                    break;
                case 4320:
                    chkAutoClean.Checked = true;
                    cbbAutoCleanTime.Enabled = true;
                    cbbAutoCleanTime.SelectedIndex = 1;
                    break;
                case 10080:
                    chkAutoClean.Checked = true;
                    cbbAutoCleanTime.Enabled = true;
                    cbbAutoCleanTime.SelectedIndex = 2;
                    break;
                default:
                    chkAutoClean.Checked = false;
                    cbbAutoCleanTime.Enabled = false;
                    cbbAutoCleanTime.SelectedIndex = 1;
                    break;
            }

            // This uses the same minute-to-index mapping as the clean-up switch above.
            switch (Paras.AutoBackupTime)
            {
                case -1:
                    chkAutoBackup.Checked = false;
                    cbbAutoBackupTime.Enabled = false;
                    cbbAutoBackupTime.SelectedIndex = 1;
                    break;
                case 1440:
                    chkAutoBackup.Checked = true;
                    cbbAutoBackupTime.Enabled = true;
                    cbbAutoBackupTime.SelectedIndex = 0;
                    break;
                case 4320:
                    chkAutoBackup.Checked = true;
                    cbbAutoBackupTime.Enabled = true;
                    cbbAutoBackupTime.SelectedIndex = 1;
                    break;
                case 10080:
                    chkAutoBackup.Checked = true;
                    cbbAutoBackupTime.Enabled = true;
                    cbbAutoBackupTime.SelectedIndex = 2;
                    break;
                default:
                    chkAutoBackup.Checked = false;
                    cbbAutoBackupTime.Enabled = false;
                    cbbAutoBackupTime.SelectedIndex = 1;
                    break;
            }
            // This clears only the controls. Paras keeps its saved values until OK, where the
            // unchecked boxes then write -1.
            if (!CMM.RegisterUser)
            {
                chkAutoBackup.Checked = chkAutoClean.Checked = false;
                cbbAutoCleanTime.Enabled = cbbAutoBackupTime.Enabled = false;
            }

            // The checkbox reflects whether the Startup shortcut exists now, so changes made
            // outside the program show up here.
            chkAutoRun.Checked = CheckAutoRun();
        }

        /// <summary>
        /// An unchecked box stores -1. A checked box stores days * 1440 from the selected index,
        /// for example index 2 gives 7 * 1440 = 10080. Any other index, such as -1 for no
        /// selection, falls back to 3 days (4320).
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!chkAutoClean.Checked)
                Paras.AutoCleanTime = -1;
            else
            {
                switch (cbbAutoCleanTime.SelectedIndex)
                {
                    case 0:
                        Paras.AutoCleanTime = 1 * 1440;
                        break;
                    case 1:
                        Paras.AutoCleanTime = 3 * 1440;
                        break;
                    case 2:
                        Paras.AutoCleanTime = 7 * 1440;
                        break;
                    default:
                        Paras.AutoCleanTime = 3 * 1440;
                        break;
                }
            }

            if (!chkAutoBackup.Checked)
                Paras.AutoBackupTime = -1;
            else
            {
                switch (cbbAutoBackupTime.SelectedIndex)
                {
                    case 0:
                        Paras.AutoBackupTime = 1 * 1440;
                        break;
                    case 1:
                        Paras.AutoBackupTime = 3 * 1440;
                        break;
                    case 2:
                        Paras.AutoBackupTime = 7 * 1440;
                        break;
                    default:
                        Paras.AutoBackupTime = 3 * 1440;
                        break;
                }
            }
            Paras.AutoCheckUpdate = chkCheckUpdate.Checked;
            // Paras is updated before the shortcut is touched, so the saved settings are kept even
            // if the shortcut step throws.
            SetAutoRun(chkAutoRun.Checked);
            Close();
        }

        /// <summary>
        /// To enable, the method creates CALNOREN.lnk in the Startup folder pointing at
        /// CALNOREN.exe in the app folder. If the shortcut already exists, it returns early and
        /// keeps that link as it is, wherever it points.
        /// </summary>
        private void SetAutoRun(bool bAutoRun)
        {
            if (bAutoRun)
            {
                if (CheckAutoRun()) return;
                // The file names are appended with no separator, so GetAppPath and
                // GetUserStartupPath must already end with one.
                string targetFile = CMM.GetAppPath + @"CALNOREN.exe";
                string linkFile = CMM.GetUserStartupPath + @"CALNOREN.lnk";
                if (File.Exists(linkFile))
                    File.Delete(linkFile);
                LnkFileLib.CreateAppLink(targetFile, linkFile, @"CALNOREN", Language.GetStringOptionForm("Tips for autorun shortcut"));
            }
            else
            {
                // Turning off start with system only removes the CALNOREN.lnk shortcut from the user's
                // Startup folder.
                if (File.Exists(CMM.GetUserStartupPath + @"CALNOREN.lnk"))
                    File.Delete(CMM.GetUserStartupPath + @"CALNOREN.lnk");
            }
        }

        private bool CheckAutoRun()
        {
            // Start with system is detected only by the presence of CALNOREN.lnk in the user's Startup
            // folder, not by where it points.
            if (File.Exists(CMM.GetUserStartupPath + @"CALNOREN.lnk"))
                return true;

            return false;
        }

        /// <summary>
        /// Load only reads Paras, so closing here leaves every setting and the Startup shortcut
        /// unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this guard is
            // what keeps Dispose from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new ButtonAdvB();
            this.btnOK = new ButtonAdvB();
            this.tabControlAdv1 = new TabControlAdv();
            this.tabOption = new System.Windows.Forms.TabPage();
            this.chkCheckUpdate = new CheckBoxAdv();
            this.chkAutoRun = new CheckBoxAdv();
            this.tabSchedule = new System.Windows.Forms.TabPage();
            this.cbbAutoBackupTime = new System.Windows.Forms.ComboBox();
            this.cbbAutoCleanTime = new System.Windows.Forms.ComboBox();
            this.chkAutoBackup = new CheckBoxAdv();
            this.chkAutoClean = new CheckBoxAdv();
            this.tabControlAdv1.SuspendLayout();
            this.tabOption.SuspendLayout();
            this.tabSchedule.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.btnCancel.ColorBorderMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnCancel.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(120)))), ((int)(((byte)(205)))));
            this.btnCancel.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(96)))), ((int)(((byte)(174)))));
            this.btnCancel.ColorFillMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnCancel.ColorFillMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(166)))), ((int)(((byte)(254)))));
            this.btnCancel.ColorFillMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.btnCancel.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnCancel.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnCancel.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnCancel.EnabledMouseUp = true;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(372, 294);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 19);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.btnOK.ColorBorderMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnOK.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(120)))), ((int)(((byte)(205)))));
            this.btnOK.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(96)))), ((int)(((byte)(174)))));
            this.btnOK.ColorFillMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnOK.ColorFillMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(166)))), ((int)(((byte)(254)))));
            this.btnOK.ColorFillMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.btnOK.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnOK.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnOK.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnOK.EnabledMouseUp = true;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(300, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 19);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControlAdv1
            // 
            this.tabControlAdv1.Controls.Add(this.tabOption);
            this.tabControlAdv1.Controls.Add(this.tabSchedule);
            this.tabControlAdv1.Location = new System.Drawing.Point(12, 35);
            this.tabControlAdv1.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.tabControlAdv1.Name = "tabControlAdv1";
            this.tabControlAdv1.SelectedIndex = 0;
            this.tabControlAdv1.Size = new System.Drawing.Size(443, 247);
            this.tabControlAdv1.TabIndex = 14;
            // 
            // tabOption
            // 
            this.tabOption.BackColor = System.Drawing.Color.White;
            this.tabOption.Controls.Add(this.chkCheckUpdate);
            this.tabOption.Controls.Add(this.chkAutoRun);
            this.tabOption.ForeColor = System.Drawing.Color.Black;
            this.tabOption.Location = new System.Drawing.Point(4, 25);
            this.tabOption.Name = "tabOption";
            this.tabOption.Padding = new System.Windows.Forms.Padding(3);
            this.tabOption.Size = new System.Drawing.Size(435, 218);
            this.tabOption.TabIndex = 0;
            this.tabOption.Text = "Option";
            // 
            // chkCheckUpdate
            // 
            this.chkCheckUpdate.Checked = false;
            this.chkCheckUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCheckUpdate.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.chkCheckUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkCheckUpdate.Location = new System.Drawing.Point(17, 62);
            this.chkCheckUpdate.Name = "chkCheckUpdate";
            this.chkCheckUpdate.Size = new System.Drawing.Size(133, 18);
            this.chkCheckUpdate.TabIndex = 0;
            this.chkCheckUpdate.Text = "Check New Version";
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.Checked = false;
            this.chkAutoRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoRun.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.chkAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkAutoRun.Location = new System.Drawing.Point(17, 23);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(146, 18);
            this.chkAutoRun.TabIndex = 0;
            this.chkAutoRun.Text = "Start with System";
            // 
            // tabSchedule
            // 
            this.tabSchedule.BackColor = System.Drawing.Color.White;
            this.tabSchedule.Controls.Add(this.cbbAutoBackupTime);
            this.tabSchedule.Controls.Add(this.cbbAutoCleanTime);
            this.tabSchedule.Controls.Add(this.chkAutoBackup);
            this.tabSchedule.Controls.Add(this.chkAutoClean);
            this.tabSchedule.ForeColor = System.Drawing.Color.Black;
            this.tabSchedule.Location = new System.Drawing.Point(4, 25);
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Padding = new System.Windows.Forms.Padding(3);
            this.tabSchedule.Size = new System.Drawing.Size(192, 71);
            this.tabSchedule.TabIndex = 1;
            this.tabSchedule.Text = "Schedule";
            // 
            // cbbAutoBackupTime
            // 
            this.cbbAutoBackupTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAutoBackupTime.FormattingEnabled = true;
            this.cbbAutoBackupTime.Location = new System.Drawing.Point(218, 58);
            this.cbbAutoBackupTime.Name = "cbbAutoBackupTime";
            this.cbbAutoBackupTime.Size = new System.Drawing.Size(121, 22);
            this.cbbAutoBackupTime.TabIndex = 1;
            // 
            // cbbAutoCleanTime
            // 
            this.cbbAutoCleanTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAutoCleanTime.FormattingEnabled = true;
            this.cbbAutoCleanTime.Location = new System.Drawing.Point(218, 21);
            this.cbbAutoCleanTime.Name = "cbbAutoCleanTime";
            this.cbbAutoCleanTime.Size = new System.Drawing.Size(121, 22);
            this.cbbAutoCleanTime.TabIndex = 1;
            // 
            // chkAutoBackup
            // 
            this.chkAutoBackup.Checked = false;
            this.chkAutoBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoBackup.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.chkAutoBackup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkAutoBackup.Location = new System.Drawing.Point(17, 61);
            this.chkAutoBackup.Name = "chkAutoBackup";
            this.chkAutoBackup.Size = new System.Drawing.Size(146, 18);
            this.chkAutoBackup.TabIndex = 0;
            this.chkAutoBackup.Text = "Clean up automatically";
            this.chkAutoBackup.CheckedChange += new CheckBoxAdv.CheckedChangeDelegate(this.chkAutoBackup_CheckedChange);
            // 
            // chkAutoClean
            // 
            this.chkAutoClean.Checked = false;
            this.chkAutoClean.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoClean.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.chkAutoClean.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkAutoClean.Location = new System.Drawing.Point(17, 23);
            this.chkAutoClean.Name = "chkAutoClean";
            this.chkAutoClean.Size = new System.Drawing.Size(146, 18);
            this.chkAutoClean.TabIndex = 0;
            this.chkAutoClean.Text = "Back up automatically";
            this.chkAutoClean.CheckedChange += new CheckBoxAdv.CheckedChangeDelegate(this.chkAutoClean_CheckedChange);
            // 
            // OptionForm
            // 
            this.ClientSize = new System.Drawing.Size(467, 322);
            this.Controls.Add(this.tabControlAdv1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "OptionForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.ShowMinButton = false;
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.tabControlAdv1, 0);
            this.tabControlAdv1.ResumeLayout(false);
            this.tabOption.ResumeLayout(false);
            this.tabSchedule.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private ButtonAdvB btnCancel;
        private ButtonAdvB btnOK;
        private TabControlAdv tabControlAdv1;
        private System.Windows.Forms.TabPage tabOption;
        private System.Windows.Forms.TabPage tabSchedule;
        private CheckBoxAdv chkAutoRun;
        /// <summary>
        /// DropDownList style allows only the three items added in InitControlLan to be chosen, so
        /// SelectedIndex is -1 or 0 to 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbAutoBackupTime;
        private System.Windows.Forms.ComboBox cbbAutoCleanTime;
        private CheckBoxAdv chkAutoBackup;
        private CheckBoxAdv chkAutoClean;
        private CheckBoxAdv chkCheckUpdate;
    }
}
