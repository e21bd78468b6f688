/*
 * Runs a registry clean in a borderless dialog, using the rows ticked in a DataView that it shares
 * with the caller. After the form is shown, a timer starts a background thread. That thread turns
 * each ticked row into a bad-key entry, removes those rows from the view, and passes the list and
 * a timestamped backup path to the scanner. It sets CMM.IsBeingClean while it works. The final
 * result goes back to the UI thread, which updates the label, shows the OK button, raises
 * FinishRegClean and may close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace CALNOREN
{
    public class CleanRegRubbishForm : Form
    {
        #region Common
        /// <summary>
        /// Handlers receive the number of ticked rows that were handed to the scanner, and they run
        /// on the UI thread.
        /// </summary>
        public delegate void FinishRegCleanDelegate(int iCleanNum);
        public event FinishRegCleanDelegate FinishRegClean;

        public delegate void UpdateCleanStateDelegate();
        public event UpdateCleanStateDelegate UpdateCleanState;

        /// <summary>
        /// The view belongs to the caller, and this form changes it: it sets RowFilter and deletes
        /// the ticked rows from the underlying table.
        /// </summary>
        private DataView m_ScanResultView;

        /// <summary>
        /// Only the two-argument constructor sets this, so forms built with the first constructor
        /// stay open until OK is clicked.
        /// </summary>
        private bool m_AutoCloseForm;

        public CleanRegRubbishForm(DataView dtView)
        {
            InitializeComponent();
            this.m_ScanResultView = dtView;
            this.InitControlLan();
        }

        public CleanRegRubbishForm(DataView dtView, bool autoCloseForm)
        {
            InitializeComponent();
            this.m_ScanResultView = dtView;
            this.m_AutoCloseForm = autoCloseForm;
            this.InitControlLan();
        }

        //各个控件的表现文本初始化
        private void InitControlLan()
        {
            this.labState.Text = Language.GetStringCleanRegRubbishForm(this.labState.Name);
            this.btnOK.Text = Language.GetStringCleanRegRubbishForm(this.btnOK.Name);
        }

        protected override void OnShown(EventArgs e)
        {
            // Starting the timer here defers the clean until the form is on screen.
            this.tmrStart.Start();
            base.OnShown(e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tmrStart_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the thread starts, so each showing starts only one
            // cleaning thread.
            this.tmrStart.Stop();
            // A background thread does not keep the process alive if the application exits
            // mid-clean.
            new Thread(new ThreadStart(this.CleanRegistry)) { IsBackground = true }.Start();
        }

        private void CleanRegistry()
        {
            #region 内容
            CMM.IsBeingClean = true;
            int cleanCount = 0;
            RegScanner.Scanner regScanner = new RegScanner.Scanner();
            List<RegScanner.BadRegistryKey> regKeyList = new List<RegScanner.BadRegistryKey>();
            // The caller's filter is replaced here and is not restored afterwards.
            m_ScanResultView.RowFilter = "Selected=True";
            foreach (DataRowView dataRowView in m_ScanResultView)
            {

                RegScanner.BadRegistryKey regKey = new RegScanner.BadRegistryKey();
                regKeyList.Add(regKey);
                regKey.Add(dataRowView["Problem"].ToString(),
                    dataRowView["RegPath"].ToString(),
                    dataRowView["BaseKey"].ToString(),
                    dataRowView["SubKey"].ToString(),
                    dataRowView["FileName"].ToString());
                // The count matches the number of filtered rows, so three ticked rows report 3.
                cleanCount++;

                #region 回调
                if (this.UpdateCleanState != null)
                {
                    // Raised once per ticked row, on the UI thread: its handler sets controls.
                    this.BeginInvoke(this.UpdateCleanState);
                }
                #endregion
            }
            // With the filter still applied, each Delete makes the row leave the view, so Count
            // falls. Deleting index 0 until Count is zero therefore removes every ticked row. The
            // key list already holds the row values as strings.
            while (m_ScanResultView.Count > 0)
            {
                m_ScanResultView.Delete(0);
            }
            // The file is named by the time to the minute plus ".reg", on the 24-hour clock so that
            // restore-last, which takes the largest number, finds the newest.
            string backupFileName = DateTime.Now.ToString("yyyyMMddHHmm") + ".reg";
            string backupFile = CMM.GetRegBackupPathInc + @"\" + backupFileName;
            regScanner.StartFixProblem(regKeyList, backupFile);
            CMM.IsBeingClean = false;
            #endregion
            // Controls and the caller's handlers are touched only from the UI thread, and
            // cleanCount reaches it through the closure.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                string stateKeys = Language.GetStringCleanRegRubbishForm("str_Result");
                // The localized "str_Result" text takes the count as its first format argument.
                this.labState.Text = string.Format(stateKeys, cleanCount);
                this.btnOK.Visible = true;

                #region 调用回调方法
                if (this.FinishRegClean != null)
                {
                    this.FinishRegClean(cleanCount);
                }
                #endregion

                if (this.m_AutoCloseForm)
                {
                    this.Close();
                }
            }));
        }
        #endregion





        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 窗体设计
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labState = new System.Windows.Forms.Label();
            this.btnOK = new CALNOREN.ButtonAdvB();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.panBG = new System.Windows.Forms.Panel();
            this.panBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // labState
            // 
            this.labState.AutoSize = true;
            this.labState.Location = new System.Drawing.Point(17, 20);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(362, 34);
            this.labState.TabIndex = 0;
            this.labState.Text = "已清理 0 个注册表垃圾";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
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
            this.btnOK.Location = new System.Drawing.Point(162, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 24);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "完 成";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tmrStart
            // 
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // panBG
            // 
            this.panBG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panBG.Controls.Add(this.btnOK);
            this.panBG.Controls.Add(this.labState);
            this.panBG.Location = new System.Drawing.Point(1, 1);
            this.panBG.Name = "panBG";
            this.panBG.Size = new System.Drawing.Size(390, 95);
            this.panBG.TabIndex = 10;
            // 
            // CleanRegRubbishForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.ClientSize = new System.Drawing.Size(392, 97);
            this.Controls.Add(this.panBG);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CleanRegRubbishForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panBG.ResumeLayout(false);
            this.panBG.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labState;
        private CALNOREN.ButtonAdvB btnOK;
        private System.Windows.Forms.Timer tmrStart;
        private System.Windows.Forms.Panel panBG;
        #endregion
    }
}
