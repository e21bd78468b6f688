namespace CALNOREN {
    partial class ScanUC {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanUC));
            this.chkSelectAll = new CheckBoxAdv();
            this.panScanning = new CALNOREN.PanelScanning();
            this.btnStop = new ButtonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.scanItem1 = new CALNOREN.ScanItem();
            this.panRegistryStatus = new PanelEx();
            this.picLevel = new System.Windows.Forms.PictureBox();
            this.labDamageLevel = new System.Windows.Forms.Label();
            this.labDesc = new System.Windows.Forms.Label();
            this.labTotalErrors = new Label();
            this.lineAdv2 = new CALNOREN.LineAdv();
            this.lineAdv1 = new CALNOREN.LineAdv();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labHigh = new Label();
            this.labModerate = new Label();
            this.labLow = new Label();
            this.labRegStatus = new Label();
            this.labErrors = new Label();
            this.btnViewDetail = new ButtonAdvB();
            this.btnReScan = new ButtonAdvB();
            this.panDangerLevel = new System.Windows.Forms.Panel();
            this.labLevelDesc = new System.Windows.Forms.Label();
            this.labLevelTitle = new System.Windows.Forms.Label();
            this.btnStartScan = new ButtonAdv();
            this.btnClean = new ButtonAdv();
            this.labNeedRepair = new Label();
            this.panScanning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panRegistryStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panDangerLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Checked = true;
            this.chkSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSelectAll.Font = new System.Drawing.Font("宋体", 9F);
            this.chkSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(126)))), ((int)(((byte)(203)))));
            this.chkSelectAll.Location = new System.Drawing.Point(307, 410);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(73, 18);
            this.chkSelectAll.TabIndex = 44;
            this.chkSelectAll.Text = "全部选择（A)";
            this.chkSelectAll.CheckedChange += new CheckBoxAdv.CheckedChangeDelegate(this.chkSelectAll_CheckedChange);
            // 
            // panScanning
            // 
            this.panScanning.Controls.Add(this.btnStop);
            this.panScanning.Controls.Add(this.pictureBox1);
            this.panScanning.Location = new System.Drawing.Point(320, 37);
            this.panScanning.Name = "panScanning";
            this.panScanning.Size = new System.Drawing.Size(457, 63);
            this.panScanning.TabIndex = 42;
            this.panScanning.Visible = false;
            this.panScanning.Paint += new System.Windows.Forms.PaintEventHandler(this.panScanning_Paint);
            // 
            // btnStop
            // 
            this.btnStop.AutoSize = true;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.EnabledMouseUp = true;
            this.btnStop.ForeColorMouseDown = System.Drawing.SystemColors.ControlText;
            this.btnStop.ForeColorMouseEnter = System.Drawing.SystemColors.ControlText;
            this.btnStop.ForeColorMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            this.btnStop.ForeColorOnMouseUp = System.Drawing.SystemColors.ControlText;
            this.btnStop.Location = new System.Drawing.Point(388, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(59, 19);
            this.btnStop.TabIndex = 43;
            this.btnStop.Text = "停止扫描";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CALNOREN.Properties.Resources.scan1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(43, 43);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // scanItem1
            // 
            this.scanItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.scanItem1.Font = new System.Drawing.Font("宋体", 9F);
            this.scanItem1.Location = new System.Drawing.Point(287, 120);
            this.scanItem1.Name = "scanItem1";
            this.scanItem1.Size = new System.Drawing.Size(522, 280);
            this.scanItem1.TabIndex = 0;
            // 
            // panRegistryStatus
            // 
            this.panRegistryStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panRegistryStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.panRegistryStatus.Controls.Add(this.labNeedRepair);
            this.panRegistryStatus.Controls.Add(this.picLevel);
            this.panRegistryStatus.Controls.Add(this.labDamageLevel);
            this.panRegistryStatus.Controls.Add(this.labDesc);
            this.panRegistryStatus.Controls.Add(this.labTotalErrors);
            this.panRegistryStatus.Controls.Add(this.lineAdv2);
            this.panRegistryStatus.Controls.Add(this.lineAdv1);
            this.panRegistryStatus.Controls.Add(this.pictureBox2);
            this.panRegistryStatus.Controls.Add(this.labHigh);
            this.panRegistryStatus.Controls.Add(this.labModerate);
            this.panRegistryStatus.Controls.Add(this.labLow);
            this.panRegistryStatus.Controls.Add(this.labRegStatus);
            this.panRegistryStatus.Controls.Add(this.labErrors);
            this.panRegistryStatus.Location = new System.Drawing.Point(25, 40);
            this.panRegistryStatus.Name = "panRegistryStatus";
            this.panRegistryStatus.ShowHeader = false;
            this.panRegistryStatus.Size = new System.Drawing.Size(225, 360);
            this.panRegistryStatus.TabIndex = 6;
            this.panRegistryStatus.TrimColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panRegistryStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.panRegistryStatus_Paint);
            // 
            // picLevel
            // 
            this.picLevel.BackgroundImage = global::CALNOREN.Properties.Resources.imeem;
            this.picLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLevel.Location = new System.Drawing.Point(162, 143);
            this.picLevel.Name = "picLevel";
            this.picLevel.Size = new System.Drawing.Size(16, 16);
            this.picLevel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLevel.TabIndex = 7;
            this.picLevel.TabStop = false;
            this.picLevel.MouseLeave += new System.EventHandler(this.picLevel_MouseLeave);
            this.picLevel.MouseEnter += new System.EventHandler(this.picLevel_MouseEnter);
            // 
            // labDamageLevel
            // 
            this.labDamageLevel.AutoSize = true;
            this.labDamageLevel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labDamageLevel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labDamageLevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.labDamageLevel.Location = new System.Drawing.Point(52, 141);
            this.labDamageLevel.Name = "labDamageLevel";
            this.labDamageLevel.Size = new System.Drawing.Size(103, 17);
            this.labDamageLevel.TabIndex = 6;
            this.labDamageLevel.Text = "受损等级：低";
            this.labDamageLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labDesc
            // 
            this.labDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.labDesc.Location = new System.Drawing.Point(25, 243);
            this.labDesc.Name = "labDesc";
            this.labDesc.Size = new System.Drawing.Size(177, 101);
            this.labDesc.TabIndex = 5;
            this.labDesc.Text = "受损评估依据错误项的多少和错误项被频率使用的程度，错误项超过1000项有可能影响系统的正常使用。";
            this.labDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTotalErrors
            // 
            this.labTotalErrors.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.labTotalErrors.ForeColor = System.Drawing.Color.Red;
            this.labTotalErrors.Location = new System.Drawing.Point(5, 54);
            this.labTotalErrors.Name = "labTotalErrors";
            this.labTotalErrors.Size = new System.Drawing.Size(141, 32);
            this.labTotalErrors.TabIndex = 4;
            this.labTotalErrors.Text = "0";
            this.labTotalErrors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lineAdv2
            // 
            this.lineAdv2.LineColor = System.Drawing.Color.Gray;
            this.lineAdv2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv2.Location = new System.Drawing.Point(15, 225);
            this.lineAdv2.Name = "lineAdv2";
            this.lineAdv2.Size = new System.Drawing.Size(194, 10);
            this.lineAdv2.TabIndex = 2;
            this.lineAdv2.TabStop = false;
            // 
            // lineAdv1
            // 
            this.lineAdv1.LineColor = System.Drawing.Color.Gray;
            this.lineAdv1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv1.Location = new System.Drawing.Point(15, 124);
            this.lineAdv1.Name = "lineAdv1";
            this.lineAdv1.Size = new System.Drawing.Size(194, 10);
            this.lineAdv1.TabIndex = 2;
            this.lineAdv1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::CALNOREN.Properties.Resources.level;
            this.pictureBox2.Location = new System.Drawing.Point(37, 174);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(152, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // labHigh
            // 
            this.labHigh.AutoSize = true;
            this.labHigh.Font = new System.Drawing.Font("宋体", 11F);
            this.labHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(1)))), ((int)(((byte)(0)))));
            this.labHigh.Location = new System.Drawing.Point(162, 195);
            this.labHigh.Name = "labHigh";
            this.labHigh.Size = new System.Drawing.Size(55, 19);
            this.labHigh.TabIndex = 1;
            this.labHigh.Text = "严重";
            this.labHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labModerate
            // 
            this.labModerate.AutoSize = true;
            this.labModerate.AutoSizeAdv = true;
            this.labModerate.Font = new System.Drawing.Font("宋体", 11F);
            this.labModerate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(85)))), ((int)(((byte)(10)))));
            this.labModerate.Location = new System.Drawing.Point(81, 195);
            this.labModerate.Name = "labModerate";
            this.labModerate.Size = new System.Drawing.Size(67, 19);
            this.labModerate.TabIndex = 1;
            this.labModerate.Text = "中等受损";
            this.labModerate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labLow
            // 
            this.labLow.AutoSize = true;
            this.labLow.Font = new System.Drawing.Font("宋体", 11F);
            this.labLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(177)))), ((int)(((byte)(20)))));
            this.labLow.Location = new System.Drawing.Point(10, 195);
            this.labLow.Name = "labLow";
            this.labLow.Size = new System.Drawing.Size(55, 19);
            this.labLow.TabIndex = 1;
            this.labLow.Text = "轻微受损";
            this.labLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labRegStatus
            // 
            this.labRegStatus.AutoSize = true;
            this.labRegStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.labRegStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.labRegStatus.Location = new System.Drawing.Point(15, 28);
            this.labRegStatus.Name = "labRegStatus";
            this.labRegStatus.Size = new System.Drawing.Size(194, 19);
            this.labRegStatus.TabIndex = 1;
            this.labRegStatus.Text = "系统注册表损坏状态检测";
            this.labRegStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labErrors
            // 
            this.labErrors.AutoSize = true;
            this.labErrors.Font = new System.Drawing.Font("宋体", 11F);
            this.labErrors.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.labErrors.Location = new System.Drawing.Point(152, 65);
            this.labErrors.Name = "labErrors";
            this.labErrors.Size = new System.Drawing.Size(52, 19);
            this.labErrors.TabIndex = 1;
            this.labErrors.Text = "错误项";
            // 
            // btnViewDetail
            // 
            this.btnViewDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnViewDetail.ColorBorderMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnViewDetail.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(120)))), ((int)(((byte)(205)))));
            this.btnViewDetail.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(96)))), ((int)(((byte)(174)))));
            this.btnViewDetail.ColorFillMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnViewDetail.ColorFillMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(166)))), ((int)(((byte)(254)))));
            this.btnViewDetail.ColorFillMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.btnViewDetail.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnViewDetail.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnViewDetail.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnViewDetail.Enabled = false;
            this.btnViewDetail.EnabledMouseUp = false;
            this.btnViewDetail.ForeColor = System.Drawing.Color.White;
            this.btnViewDetail.Location = new System.Drawing.Point(714, 407);
            this.btnViewDetail.Name = "btnViewDetail";
            this.btnViewDetail.Size = new System.Drawing.Size(95, 24);
            this.btnViewDetail.TabIndex = 46;
            this.btnViewDetail.Text = "查看详情";
            this.btnViewDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnViewDetail.Click += new System.EventHandler(this.btnViewDetail_Click);
            // 
            // btnReScan
            // 
            this.btnReScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnReScan.ColorBorderMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnReScan.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(120)))), ((int)(((byte)(205)))));
            this.btnReScan.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(96)))), ((int)(((byte)(174)))));
            this.btnReScan.ColorFillMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(130)))), ((int)(((byte)(238)))));
            this.btnReScan.ColorFillMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(166)))), ((int)(((byte)(254)))));
            this.btnReScan.ColorFillMouseLeave = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.btnReScan.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnReScan.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnReScan.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnReScan.Enabled = false;
            this.btnReScan.EnabledMouseUp = true;
            this.btnReScan.ForeColor = System.Drawing.Color.White;
            this.btnReScan.Location = new System.Drawing.Point(598, 407);
            this.btnReScan.Name = "btnReScan";
            this.btnReScan.Size = new System.Drawing.Size(95, 24);
            this.btnReScan.TabIndex = 46;
            this.btnReScan.Text = "重新扫描";
            this.btnReScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReScan.Click += new System.EventHandler(this.btnReScan_Click);
            // 
            // panDangerLevel
            // 
            this.panDangerLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.panDangerLevel.Controls.Add(this.labLevelDesc);
            this.panDangerLevel.Controls.Add(this.labLevelTitle);
            this.panDangerLevel.Location = new System.Drawing.Point(198, 197);
            this.panDangerLevel.Name = "panDangerLevel";
            this.panDangerLevel.Size = new System.Drawing.Size(296, 154);
            this.panDangerLevel.TabIndex = 47;
            this.panDangerLevel.Visible = false;
            // 
            // labLevelDesc
            // 
            this.labLevelDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.labLevelDesc.ForeColor = System.Drawing.Color.White;
            this.labLevelDesc.Location = new System.Drawing.Point(18, 33);
            this.labLevelDesc.Name = "labLevelDesc";
            this.labLevelDesc.Size = new System.Drawing.Size(276, 98);
            this.labLevelDesc.TabIndex = 1;
            this.labLevelDesc.Text = resources.GetString("labLevelDesc.Text");
            // 
            // labLevelTitle
            // 
            this.labLevelTitle.AutoSize = true;
            this.labLevelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labLevelTitle.ForeColor = System.Drawing.Color.White;
            this.labLevelTitle.Location = new System.Drawing.Point(14, 11);
            this.labLevelTitle.Name = "labLevelTitle";
            this.labLevelTitle.Size = new System.Drawing.Size(161, 14);
            this.labLevelTitle.TabIndex = 0;
            this.labLevelTitle.Text = "当前系统受损后将出现以下症状：";
            // 
            // btnStartScan
            // 
            this.btnStartScan.BackColor = System.Drawing.Color.Transparent;
            this.btnStartScan.Checked = false;
            this.btnStartScan.Enabled = false;
            this.btnStartScan.EnabledMouseUp = true;
            this.btnStartScan.Image = global::CALNOREN.Properties.Resources.startscan13;
            this.btnStartScan.Location = new System.Drawing.Point(346, 40);
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.Object1 = null;
            this.btnStartScan.Object2 = null;
            this.btnStartScan.Size = new System.Drawing.Size(442, 60);
            this.btnStartScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStartScan.TabIndex = 5;
            this.btnStartScan.TabStop = false;
            this.btnStartScan.Text = "";
            this.btnStartScan.UButtonType = ButtonAdv.ButtonType.Normal;
            this.btnStartScan.UMouseDownImg = global::CALNOREN.Properties.Resources.startscan13;
            this.btnStartScan.UMouseEnterImg = global::CALNOREN.Properties.Resources.startscan2;
            this.btnStartScan.UMouseLeaveImg = global::CALNOREN.Properties.Resources.startscan13;
            this.btnStartScan.UMouseUpImg = global::CALNOREN.Properties.Resources.startscan2;
            this.btnStartScan.UTextFont = new System.Drawing.Font("宋体", 9F);
            this.btnStartScan.UTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(67)))), ((int)(((byte)(72)))));
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.Transparent;
            this.btnClean.Checked = false;
            this.btnClean.EnabledMouseUp = true;
            this.btnClean.Image = global::CALNOREN.Properties.Resources.repairall13;
            this.btnClean.Location = new System.Drawing.Point(346, 40);
            this.btnClean.Name = "btnClean";
            this.btnClean.Object1 = null;
            this.btnClean.Object2 = null;
            this.btnClean.Size = new System.Drawing.Size(442, 60);
            this.btnClean.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClean.TabIndex = 43;
            this.btnClean.TabStop = false;
            this.btnClean.Text = "";
            this.btnClean.UButtonType = ButtonAdv.ButtonType.Normal;
            this.btnClean.UMouseDownImg = global::CALNOREN.Properties.Resources.repairall13;
            this.btnClean.UMouseEnterImg = global::CALNOREN.Properties.Resources.repairall2;
            this.btnClean.UMouseLeaveImg = global::CALNOREN.Properties.Resources.repairall13;
            this.btnClean.UMouseUpImg = global::CALNOREN.Properties.Resources.repairall2;
            this.btnClean.UTextFont = new System.Drawing.Font("宋体", 9F);
            this.btnClean.UTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(67)))), ((int)(((byte)(72)))));
            this.btnClean.Visible = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // labNeedRepair
            // 
            this.labNeedRepair.AutoSize = true;
            this.labNeedRepair.Font = new System.Drawing.Font("宋体", 11F);
            this.labNeedRepair.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.labNeedRepair.Location = new System.Drawing.Point(17, 94);
            this.labNeedRepair.Name = "labNeedRepair";
            this.labNeedRepair.Size = new System.Drawing.Size(192, 19);
            this.labNeedRepair.TabIndex = 15;
            this.labNeedRepair.Text = "确诊错误项需要维修";
            this.labNeedRepair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScanUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.panDangerLevel);
            this.Controls.Add(this.btnReScan);
            this.Controls.Add(this.btnViewDetail);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.panScanning);
            this.Controls.Add(this.scanItem1);
            this.Controls.Add(this.panRegistryStatus);
            this.Controls.Add(this.btnStartScan);
            this.Controls.Add(this.btnClean);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            this.Name = "ScanUC";
            this.Size = new System.Drawing.Size(846, 445);
            this.panScanning.ResumeLayout(false);
            this.panScanning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panRegistryStatus.ResumeLayout(false);
            this.panRegistryStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panDangerLevel.ResumeLayout(false);
            this.panDangerLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
