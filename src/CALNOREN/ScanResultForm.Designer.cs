using System.Windows.Forms;

namespace CALNOREN
{
    partial class ScanResultForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanResultForm));
            this.label1 = new Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSelectAll = new CheckBoxAdv();
            this.btnClean = new ButtonAdvB();
            this.panelEx2 = new PanelEx();
            this.panDetail = new System.Windows.Forms.Panel();
            this.scanResultItem7 = new ScanResultItem();
            this.scanResultItem6 = new ScanResultItem();
            this.scanResultItem5 = new ScanResultItem();
            this.scanResultItem4 = new ScanResultItem();
            this.scanResultItem3 = new ScanResultItem();
            this.scanResultItem2 = new ScanResultItem();
            this.scanResultItem1 = new ScanResultItem();
            this.vScrollBar1 = new VScrollBarAdv();
            this.panelEx1 = new PanelEx();
            this.lstScanItem = new ListViewAdv();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(26, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(559, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Scan results";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.chkSelectAll);
            this.panel1.Controls.Add(this.btnClean);
            this.panel1.Controls.Add(this.panelEx2);
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Location = new System.Drawing.Point(15, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 480);
            this.panel1.TabIndex = 4;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Checked = true;
            this.chkSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSelectAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.ForeColor = System.Drawing.Color.FromArgb(4, 126, 203);
            this.chkSelectAll.Location = new System.Drawing.Point(243, 439);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(73, 18);
            this.chkSelectAll.TabIndex = 45;
            this.chkSelectAll.Text = "Select all";
            this.chkSelectAll.CheckedChange += new CheckBoxAdv.CheckedChangeDelegate(this.chkSelectAll_CheckedChange);
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.btnClean.ColorBorderMouseDown = System.Drawing.Color.FromArgb(3, 130, 238);
            this.btnClean.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(21, 120, 205);
            this.btnClean.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(5, 96, 174);
            this.btnClean.ColorFillMouseDown = System.Drawing.Color.FromArgb(3, 130, 238);
            this.btnClean.ColorFillMouseEnter = System.Drawing.Color.FromArgb(62, 166, 254);
            this.btnClean.ColorFillMouseLeave = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btnClean.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnClean.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnClean.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnClean.ForeColor = System.Drawing.Color.White;
            this.btnClean.Location = new System.Drawing.Point(609, 439);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(117, 24);
            this.btnClean.TabIndex = 8;
            this.btnClean.Text = "Clean";
            this.btnClean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.AutoScroll = true;
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelEx2.Controls.Add(this.panDetail);
            this.panelEx2.Location = new System.Drawing.Point(240, 12);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.ShowHeader = false;
            this.panelEx2.Size = new System.Drawing.Size(500, 410);
            this.panelEx2.TabIndex = 0;
            // 
            // panDetail
            // 
            this.panDetail.AutoScroll = true;
            this.panDetail.Controls.Add(this.scanResultItem7);
            this.panDetail.Controls.Add(this.scanResultItem6);
            this.panDetail.Controls.Add(this.scanResultItem5);
            this.panDetail.Controls.Add(this.scanResultItem4);
            this.panDetail.Controls.Add(this.scanResultItem3);
            this.panDetail.Controls.Add(this.scanResultItem2);
            this.panDetail.Controls.Add(this.scanResultItem1);
            this.panDetail.Controls.Add(this.vScrollBar1);
            this.panDetail.Location = new System.Drawing.Point(3, 3);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(494, 404);
            this.panDetail.TabIndex = 0;
            // 
            // scanResultItem7
            // 
            this.scanResultItem7.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.scanResultItem7.Checked = false;
            this.scanResultItem7.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem7.KeyText = null;
            this.scanResultItem7.Location = new System.Drawing.Point(0, 330);
            this.scanResultItem7.Name = "scanResultItem7";
            this.scanResultItem7.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem7.TabIndex = 7;
            this.scanResultItem7.TitleText = null;
            this.scanResultItem7.ValueText = null;
            // 
            // scanResultItem6
            // 
            this.scanResultItem6.BackColor = System.Drawing.Color.FromArgb(219, 230, 244);
            this.scanResultItem6.Checked = false;
            this.scanResultItem6.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem6.KeyText = null;
            this.scanResultItem6.Location = new System.Drawing.Point(0, 275);
            this.scanResultItem6.Name = "scanResultItem6";
            this.scanResultItem6.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem6.TabIndex = 6;
            this.scanResultItem6.TitleText = null;
            this.scanResultItem6.ValueText = null;
            // 
            // scanResultItem5
            // 
            this.scanResultItem5.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.scanResultItem5.Checked = false;
            this.scanResultItem5.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem5.KeyText = null;
            this.scanResultItem5.Location = new System.Drawing.Point(0, 220);
            this.scanResultItem5.Name = "scanResultItem5";
            this.scanResultItem5.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem5.TabIndex = 5;
            this.scanResultItem5.TitleText = null;
            this.scanResultItem5.ValueText = null;
            // 
            // scanResultItem4
            // 
            this.scanResultItem4.BackColor = System.Drawing.Color.FromArgb(219, 230, 244);
            this.scanResultItem4.Checked = false;
            this.scanResultItem4.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem4.KeyText = null;
            this.scanResultItem4.Location = new System.Drawing.Point(0, 165);
            this.scanResultItem4.Name = "scanResultItem4";
            this.scanResultItem4.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem4.TabIndex = 4;
            this.scanResultItem4.TitleText = null;
            this.scanResultItem4.ValueText = null;
            // 
            // scanResultItem3
            // 
            this.scanResultItem3.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.scanResultItem3.Checked = false;
            this.scanResultItem3.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem3.KeyText = null;
            this.scanResultItem3.Location = new System.Drawing.Point(0, 110);
            this.scanResultItem3.Name = "scanResultItem3";
            this.scanResultItem3.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem3.TabIndex = 3;
            this.scanResultItem3.TitleText = null;
            this.scanResultItem3.ValueText = null;
            // 
            // scanResultItem2
            // 
            this.scanResultItem2.BackColor = System.Drawing.Color.FromArgb(219, 230, 244);
            this.scanResultItem2.Checked = false;
            this.scanResultItem2.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem2.KeyText = null;
            this.scanResultItem2.Location = new System.Drawing.Point(0, 55);
            this.scanResultItem2.Name = "scanResultItem2";
            this.scanResultItem2.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem2.TabIndex = 2;
            this.scanResultItem2.TitleText = null;
            this.scanResultItem2.ValueText = null;
            // 
            // scanResultItem1
            // 
            this.scanResultItem1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.scanResultItem1.Checked = false;
            this.scanResultItem1.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanResultItem1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanResultItem1.KeyText = null;
            this.scanResultItem1.Location = new System.Drawing.Point(0, 0);
            this.scanResultItem1.Name = "scanResultItem1";
            this.scanResultItem1.Size = new System.Drawing.Size(477, 55);
            this.scanResultItem1.TabIndex = 1;
            this.scanResultItem1.TitleText = null;
            this.scanResultItem1.ValueText = null;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(477, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 404);
            this.vScrollBar1.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.panelEx1.Controls.Add(this.lstScanItem);
            this.panelEx1.Location = new System.Drawing.Point(12, 12);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.ShowHeader = false;
            this.panelEx1.Size = new System.Drawing.Size(218, 410);
            this.panelEx1.TabIndex = 0;
            // 
            // lstScanItem
            // 
            this.lstScanItem.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.lstScanItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstScanItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstScanItem.FullRowSelect = true;
            this.lstScanItem.Location = new System.Drawing.Point(8, 10);
            this.lstScanItem.MultiSelect = false;
            this.lstScanItem.Name = "lstScanItem";
            this.lstScanItem.Size = new System.Drawing.Size(202, 391);
            this.lstScanItem.SmallImageList = this.imageList1;
            this.lstScanItem.TabIndex = 0;
            this.lstScanItem.UseCompatibleStateImageBehavior = false;
            this.lstScanItem.View = System.Windows.Forms.View.List;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.imageList1.Images.SetKeyName(0, "spyScanNone.ico");
            this.imageList1.Images.SetKeyName(1, "spyScanSafe.ico");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ScanResultForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(780, 540);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "ScanResultForm";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panDetail.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private System.Windows.Forms.Panel panel1;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private ButtonAdvB btnClean;
        private CheckBoxAdv chkSelectAll;
        private System.Windows.Forms.Panel panDetail;
        private ListViewAdv lstScanItem;
        private System.Windows.Forms.ImageList imageList1;
        private VScrollBarAdv vScrollBar1;
        private ScanResultItem scanResultItem7;
        private ScanResultItem scanResultItem6;
        private ScanResultItem scanResultItem5;
        private ScanResultItem scanResultItem4;
        private ScanResultItem scanResultItem3;
        private ScanResultItem scanResultItem2;
        private ScanResultItem scanResultItem1;
        private System.Windows.Forms.Timer timer1;
    }
}
