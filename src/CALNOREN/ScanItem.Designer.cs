namespace CALNOREN
{
    partial class ScanItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkActivexComObjects = new CALNOREN.CheckBoxScan();
            this.lineAdv7 = new CALNOREN.LineAdv();
            this.lineAdv9 = new CALNOREN.LineAdv();
            this.lineAdv10 = new CALNOREN.LineAdv();
            this.lineAdv11 = new CALNOREN.LineAdv();
            this.lineAdv12 = new CALNOREN.LineAdv();
            this.lineAdv13 = new CALNOREN.LineAdv();
            this.lineAdv14 = new CALNOREN.LineAdv();
            this.chkSystemDrivers = new CALNOREN.CheckBoxScan();
            this.chkInvalidMUICache = new CALNOREN.CheckBoxScan();
            this.chkApplicationSettings = new CALNOREN.CheckBoxScan();
            this.chkSoundEvents = new CALNOREN.CheckBoxScan();
            this.chkHelpFiles = new CALNOREN.CheckBoxScan();
            this.chkWindowsFonts = new CALNOREN.CheckBoxScan();
            this.chkStartupFiles = new CALNOREN.CheckBoxScan();
            this.chkApplicationInfo = new CALNOREN.CheckBoxScan();
            this.chkHistoryList = new CALNOREN.CheckBoxScan();
            this.chkSharedDLLs = new CALNOREN.CheckBoxScan();
            this.chkApplicationPaths = new CALNOREN.CheckBoxScan();
            this.chkFilesTypes = new CALNOREN.CheckBoxScan();
            this.chkUserTraces = new CALNOREN.CheckBoxScan();
            this.chkEmptyRegistryKey = new CALNOREN.CheckBoxScan();
            this.lineAdv1 = new CALNOREN.LineAdv();
            this.chkInvalidTypeLib = new CALNOREN.CheckBoxScan();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkActivexComObjects
            // 
            this.chkActivexComObjects.Checked = false;
            this.chkActivexComObjects.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkActivexComObjects.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkActivexComObjects.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActivexComObjects.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkActivexComObjects.Location = new System.Drawing.Point(19, 11);
            this.chkActivexComObjects.Name = "chkActivexComObjects";
            this.chkActivexComObjects.Size = new System.Drawing.Size(94, 18);
            this.chkActivexComObjects.TabIndex = 35;
            this.chkActivexComObjects.Text = "ActiveX / COM";
            // 
            // lineAdv7
            // 
            this.lineAdv7.LineColor = System.Drawing.Color.Gray;
            this.lineAdv7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv7.Location = new System.Drawing.Point(9, 229);
            this.lineAdv7.Name = "lineAdv7";
            this.lineAdv7.Size = new System.Drawing.Size(541, 3);
            this.lineAdv7.TabIndex = 33;
            this.lineAdv7.TabStop = false;
            // 
            // lineAdv9
            // 
            this.lineAdv9.LineColor = System.Drawing.Color.Gray;
            this.lineAdv9.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv9.Location = new System.Drawing.Point(9, 131);
            this.lineAdv9.Name = "lineAdv9";
            this.lineAdv9.Size = new System.Drawing.Size(541, 3);
            this.lineAdv9.TabIndex = 31;
            this.lineAdv9.TabStop = false;
            // 
            // lineAdv10
            // 
            this.lineAdv10.LineColor = System.Drawing.Color.Gray;
            this.lineAdv10.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv10.Location = new System.Drawing.Point(9, 162);
            this.lineAdv10.Name = "lineAdv10";
            this.lineAdv10.Size = new System.Drawing.Size(541, 3);
            this.lineAdv10.TabIndex = 32;
            this.lineAdv10.TabStop = false;
            // 
            // lineAdv11
            // 
            this.lineAdv11.LineColor = System.Drawing.Color.Gray;
            this.lineAdv11.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv11.Location = new System.Drawing.Point(9, 196);
            this.lineAdv11.Name = "lineAdv11";
            this.lineAdv11.Size = new System.Drawing.Size(541, 3);
            this.lineAdv11.TabIndex = 30;
            this.lineAdv11.TabStop = false;
            // 
            // lineAdv12
            // 
            this.lineAdv12.LineColor = System.Drawing.Color.Gray;
            this.lineAdv12.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv12.Location = new System.Drawing.Point(9, 66);
            this.lineAdv12.Name = "lineAdv12";
            this.lineAdv12.Size = new System.Drawing.Size(541, 3);
            this.lineAdv12.TabIndex = 27;
            this.lineAdv12.TabStop = false;
            // 
            // lineAdv13
            // 
            this.lineAdv13.LineColor = System.Drawing.Color.Gray;
            this.lineAdv13.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv13.Location = new System.Drawing.Point(9, 100);
            this.lineAdv13.Name = "lineAdv13";
            this.lineAdv13.Size = new System.Drawing.Size(541, 3);
            this.lineAdv13.TabIndex = 28;
            this.lineAdv13.TabStop = false;
            // 
            // lineAdv14
            // 
            this.lineAdv14.LineColor = System.Drawing.Color.Gray;
            this.lineAdv14.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv14.Location = new System.Drawing.Point(9, 35);
            this.lineAdv14.Name = "lineAdv14";
            this.lineAdv14.Size = new System.Drawing.Size(541, 3);
            this.lineAdv14.TabIndex = 29;
            this.lineAdv14.TabStop = false;
            // 
            // chkSystemDrivers
            // 
            this.chkSystemDrivers.Checked = false;
            this.chkSystemDrivers.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkSystemDrivers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSystemDrivers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSystemDrivers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkSystemDrivers.Location = new System.Drawing.Point(19, 138);
            this.chkSystemDrivers.Name = "chkSystemDrivers";
            this.chkSystemDrivers.Size = new System.Drawing.Size(106, 18);
            this.chkSystemDrivers.TabIndex = 35;
            this.chkSystemDrivers.Text = "System Drivers";
            // 
            // chkInvalidMUICache
            // 
            this.chkInvalidMUICache.Checked = false;
            this.chkInvalidMUICache.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkInvalidMUICache.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkInvalidMUICache.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInvalidMUICache.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkInvalidMUICache.Location = new System.Drawing.Point(19, 205);
            this.chkInvalidMUICache.Name = "chkInvalidMUICache";
            this.chkInvalidMUICache.Size = new System.Drawing.Size(83, 18);
            this.chkInvalidMUICache.TabIndex = 35;
            this.chkInvalidMUICache.Text = "Invalid MUI";
            // 
            // chkApplicationSettings
            // 
            this.chkApplicationSettings.Checked = false;
            this.chkApplicationSettings.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkApplicationSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkApplicationSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplicationSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkApplicationSettings.Location = new System.Drawing.Point(239, 44);
            this.chkApplicationSettings.Name = "chkApplicationSettings";
            this.chkApplicationSettings.Size = new System.Drawing.Size(126, 18);
            this.chkApplicationSettings.TabIndex = 35;
            this.chkApplicationSettings.Text = "Application Settings";
            // 
            // chkSoundEvents
            // 
            this.chkSoundEvents.Checked = false;
            this.chkSoundEvents.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkSoundEvents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSoundEvents.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSoundEvents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkSoundEvents.Location = new System.Drawing.Point(239, 109);
            this.chkSoundEvents.Name = "chkSoundEvents";
            this.chkSoundEvents.Size = new System.Drawing.Size(98, 18);
            this.chkSoundEvents.TabIndex = 35;
            this.chkSoundEvents.Text = "Sound Events";
            // 
            // chkHelpFiles
            // 
            this.chkHelpFiles.Checked = false;
            this.chkHelpFiles.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkHelpFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkHelpFiles.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHelpFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkHelpFiles.Location = new System.Drawing.Point(19, 107);
            this.chkHelpFiles.Name = "chkHelpFiles";
            this.chkHelpFiles.Size = new System.Drawing.Size(71, 18);
            this.chkHelpFiles.TabIndex = 35;
            this.chkHelpFiles.Text = "Help Files";
            // 
            // chkWindowsFonts
            // 
            this.chkWindowsFonts.Checked = false;
            this.chkWindowsFonts.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkWindowsFonts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkWindowsFonts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWindowsFonts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkWindowsFonts.Location = new System.Drawing.Point(19, 172);
            this.chkWindowsFonts.Name = "chkWindowsFonts";
            this.chkWindowsFonts.Size = new System.Drawing.Size(107, 18);
            this.chkWindowsFonts.TabIndex = 35;
            this.chkWindowsFonts.Text = "Windows Fonts";
            // 
            // chkStartupFiles
            // 
            this.chkStartupFiles.Checked = false;
            this.chkStartupFiles.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkStartupFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkStartupFiles.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStartupFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkStartupFiles.Location = new System.Drawing.Point(239, 75);
            this.chkStartupFiles.Name = "chkStartupFiles";
            this.chkStartupFiles.Size = new System.Drawing.Size(114, 18);
            this.chkStartupFiles.TabIndex = 36;
            this.chkStartupFiles.Text = "System Startup";
            // 
            // chkApplicationInfo
            // 
            this.chkApplicationInfo.Checked = false;
            this.chkApplicationInfo.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkApplicationInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkApplicationInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplicationInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkApplicationInfo.Location = new System.Drawing.Point(239, 11);
            this.chkApplicationInfo.Name = "chkApplicationInfo";
            this.chkApplicationInfo.Size = new System.Drawing.Size(151, 18);
            this.chkApplicationInfo.TabIndex = 35;
            this.chkApplicationInfo.Text = "Application Information";
            // 
            // chkHistoryList
            // 
            this.chkHistoryList.Checked = false;
            this.chkHistoryList.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkHistoryList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkHistoryList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHistoryList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkHistoryList.Location = new System.Drawing.Point(239, 138);
            this.chkHistoryList.Name = "chkHistoryList";
            this.chkHistoryList.Size = new System.Drawing.Size(85, 18);
            this.chkHistoryList.TabIndex = 37;
            this.chkHistoryList.Text = "History List";
            // 
            // chkSharedDLLs
            // 
            this.chkSharedDLLs.Checked = false;
            this.chkSharedDLLs.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkSharedDLLs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSharedDLLs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSharedDLLs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkSharedDLLs.Location = new System.Drawing.Point(19, 75);
            this.chkSharedDLLs.Name = "chkSharedDLLs";
            this.chkSharedDLLs.Size = new System.Drawing.Size(92, 18);
            this.chkSharedDLLs.TabIndex = 35;
            this.chkSharedDLLs.Text = "Shared DLLs";
            // 
            // chkApplicationPaths
            // 
            this.chkApplicationPaths.Checked = false;
            this.chkApplicationPaths.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkApplicationPaths.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkApplicationPaths.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplicationPaths.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkApplicationPaths.Location = new System.Drawing.Point(19, 44);
            this.chkApplicationPaths.Name = "chkApplicationPaths";
            this.chkApplicationPaths.Size = new System.Drawing.Size(112, 18);
            this.chkApplicationPaths.TabIndex = 35;
            this.chkApplicationPaths.Text = "Application Paths";
            // 
            // chkFilesTypes
            // 
            this.chkFilesTypes.Checked = false;
            this.chkFilesTypes.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkFilesTypes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkFilesTypes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFilesTypes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkFilesTypes.Location = new System.Drawing.Point(239, 171);
            this.chkFilesTypes.Name = "chkFilesTypes";
            this.chkFilesTypes.Size = new System.Drawing.Size(73, 18);
            this.chkFilesTypes.TabIndex = 35;
            this.chkFilesTypes.Text = "File Types";
            // 
            // chkUserTraces
            // 
            this.chkUserTraces.Checked = false;
            this.chkUserTraces.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkUserTraces.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkUserTraces.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserTraces.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkUserTraces.Location = new System.Drawing.Point(239, 205);
            this.chkUserTraces.Name = "chkUserTraces";
            this.chkUserTraces.Size = new System.Drawing.Size(88, 18);
            this.chkUserTraces.TabIndex = 35;
            this.chkUserTraces.Text = "User Traces";
            // 
            // chkEmptyRegistryKey
            // 
            this.chkEmptyRegistryKey.Checked = false;
            this.chkEmptyRegistryKey.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkEmptyRegistryKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkEmptyRegistryKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEmptyRegistryKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkEmptyRegistryKey.Location = new System.Drawing.Point(19, 238);
            this.chkEmptyRegistryKey.Name = "chkEmptyRegistryKey";
            this.chkEmptyRegistryKey.Size = new System.Drawing.Size(130, 18);
            this.chkEmptyRegistryKey.TabIndex = 35;
            this.chkEmptyRegistryKey.Text = "Empty Registry Key";
            // 
            // lineAdv1
            // 
            this.lineAdv1.LineColor = System.Drawing.Color.Gray;
            this.lineAdv1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv1.Location = new System.Drawing.Point(9, 262);
            this.lineAdv1.Name = "lineAdv1";
            this.lineAdv1.Size = new System.Drawing.Size(541, 3);
            this.lineAdv1.TabIndex = 33;
            this.lineAdv1.TabStop = false;
            // 
            // chkInvalidTypeLib
            // 
            this.chkInvalidTypeLib.Checked = false;
            this.chkInvalidTypeLib.CheckedChange += new CALNOREN.CheckBoxScan.CheckedChangeDelegate(this.chkActivexComObjects_CheckedChange);
            this.chkInvalidTypeLib.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkInvalidTypeLib.Enabled = false;
            this.chkInvalidTypeLib.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInvalidTypeLib.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkInvalidTypeLib.Location = new System.Drawing.Point(239, 238);
            this.chkInvalidTypeLib.Name = "chkInvalidTypeLib";
            this.chkInvalidTypeLib.Size = new System.Drawing.Size(107, 18);
            this.chkInvalidTypeLib.TabIndex = 35;
            this.chkInvalidTypeLib.Text = "Invalid TypeLib";
            this.chkInvalidTypeLib.Visible = false;
            // 
            // ScanItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.chkActivexComObjects);
            this.Controls.Add(this.lineAdv1);
            this.Controls.Add(this.lineAdv7);
            this.Controls.Add(this.lineAdv9);
            this.Controls.Add(this.lineAdv10);
            this.Controls.Add(this.lineAdv11);
            this.Controls.Add(this.lineAdv12);
            this.Controls.Add(this.lineAdv13);
            this.Controls.Add(this.lineAdv14);
            this.Controls.Add(this.chkSystemDrivers);
            this.Controls.Add(this.chkInvalidTypeLib);
            this.Controls.Add(this.chkEmptyRegistryKey);
            this.Controls.Add(this.chkUserTraces);
            this.Controls.Add(this.chkInvalidMUICache);
            this.Controls.Add(this.chkApplicationSettings);
            this.Controls.Add(this.chkSoundEvents);
            this.Controls.Add(this.chkHelpFiles);
            this.Controls.Add(this.chkWindowsFonts);
            this.Controls.Add(this.chkStartupFiles);
            this.Controls.Add(this.chkApplicationInfo);
            this.Controls.Add(this.chkHistoryList);
            this.Controls.Add(this.chkSharedDLLs);
            this.Controls.Add(this.chkApplicationPaths);
            this.Controls.Add(this.chkFilesTypes);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ScanItem";
            this.Size = new System.Drawing.Size(561, 279);
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal LineAdv lineAdv9;
        internal LineAdv lineAdv10;
        internal LineAdv lineAdv11;
        internal LineAdv lineAdv12;
        internal LineAdv lineAdv13;
        internal LineAdv lineAdv14;
        internal CheckBoxScan chkSystemDrivers;
        internal CheckBoxScan chkInvalidMUICache;
        internal CheckBoxScan chkApplicationSettings;
        internal CheckBoxScan chkSoundEvents;
        internal CheckBoxScan chkHelpFiles;
        internal CheckBoxScan chkStartupFiles;
        internal CheckBoxScan chkApplicationInfo;
        internal CheckBoxScan chkHistoryList;
        internal CheckBoxScan chkSharedDLLs;
        internal CheckBoxScan chkApplicationPaths;
        internal CheckBoxScan chkFilesTypes;
        internal LineAdv lineAdv7;
        internal CheckBoxScan chkWindowsFonts;
        internal CheckBoxScan chkActivexComObjects;
        internal CheckBoxScan chkUserTraces;
        internal CheckBoxScan chkEmptyRegistryKey;
        internal LineAdv lineAdv1;
        internal CheckBoxScan chkInvalidTypeLib;
    }
}
