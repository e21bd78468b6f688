namespace CALNOREN
{
    partial class PanelOperation
    {
        private global::System.ComponentModel.IContainer components = null;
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
            this.btnOpen = new ButtonAdvB();
            this.btnIgnore = new ButtonAdvB();
            this.SuspendLayout();
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.btnOpen.ColorBorderMouseDown = System.Drawing.Color.FromArgb(3, 130, 238);
            this.btnOpen.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(21, 120, 205);
            this.btnOpen.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(5, 96, 174);
            this.btnOpen.ColorFillMouseDown = System.Drawing.Color.FromArgb(3, 130, 238);
            this.btnOpen.ColorFillMouseEnter = System.Drawing.Color.FromArgb(62, 166, 254);
            this.btnOpen.ColorFillMouseLeave = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btnOpen.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnOpen.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnOpen.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnOpen.ForeColor = System.Drawing.Color.White;
            this.btnOpen.Location = new System.Drawing.Point(315, 1);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(66, 19);
            this.btnOpen.TabIndex = 11;
            this.btnOpen.Text = "立即打开";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;  
            this.btnIgnore.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.btnIgnore.ColorBorderMouseDown = System.Drawing.Color.FromArgb(3, 130, 238);
            this.btnIgnore.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(21, 120, 205);
            this.btnIgnore.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(5, 96, 174);
            this.btnIgnore.ColorFillMouseDown = System.Drawing.Color.FromArgb(3, 130, 238);
            this.btnIgnore.ColorFillMouseEnter = System.Drawing.Color.FromArgb(62, 166, 254);
            this.btnIgnore.ColorFillMouseLeave = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btnIgnore.ColorForeMouseDown = System.Drawing.Color.White;
            this.btnIgnore.ColorForeMouseEnter = System.Drawing.Color.White;
            this.btnIgnore.ColorForeMouseLeave = System.Drawing.Color.White;
            this.btnIgnore.ForeColor = System.Drawing.Color.White;
            this.btnIgnore.Location = new System.Drawing.Point(243, 1);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(66, 19);
            this.btnIgnore.TabIndex = 10;
            this.btnIgnore.Text = "忽略";
            this.btnIgnore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnIgnore);
            this.Name = "PanelOperation";
            this.Size = new System.Drawing.Size(452, 25);
            this.ResumeLayout(false);
        }

        private ButtonAdvB btnOpen;
        private ButtonAdvB btnIgnore;
    }
}
