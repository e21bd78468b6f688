/*
 * A test form with an auto-scrolling panel and two buttons. The "生成" button disposes the panel's
 * current children and fills it with 100 ScanResultItem rows docked to the top. The "转换" button
 * runs the empty StartConvertPDF twice, once as an asynchronous delegate call with a completion
 * callback and once on a new thread. The callback marshals a title change back to the UI thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CALNOREN
{
    public class TestForm:Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so the null check keeps this call from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(12, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(514, 368);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(451, 399);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "生成";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(173, 399);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "转换";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 434);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Name = "TestForm";
            this.Text = "Ip Converter";
            this.ResumeLayout(false);

        }
        private Panel panel1;
        private Button button1;
        private Button button2;
        #endregion

        public TestForm()
        {
            InitializeComponent();

            // Hooked after InitializeComponent, since panel1 is null until that method creates it.
            panel1.MouseWheel += new MouseEventHandler(panel1_MouseWheel);
            panel1.MouseEnter += new EventHandler(panel1_MouseEnter);
 
        }

        void panel1_MouseEnter(object sender, EventArgs e)
        {
            // Gives the panel focus on hover, so wheel input goes to it instead of the buttons.
            panel1.Focus();
        }

        void panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            
        }

        private void AddControl()
        {
            ScanResultItem item = new ScanResultItem();
            panel1.Controls.Add(item);
            item.Dock = DockStyle.Top;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Control[] controls = new Control[this.panel1.Controls.Count];
            // Copied to an array first because disposing a child removes it from panel1.Controls,
            // which would change the collection while it is being iterated.
            this.panel1.Controls.CopyTo(controls, 0);
            foreach (Control c in controls)
            {
               c.Dispose();
            }
            this.panel1.Controls.Clear();

            for (int i = 0; i < 100; i++)
            {
                AddControl();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ThreadStart t = new ThreadStart(StartConvertPDF);
            // The asynchronous call runs StartConvertPDF on a pool thread and then calls
            // EndConvertPDF; the new thread below runs the same delegate again without any
            // callback.
            t.BeginInvoke(new AsyncCallback(EndConvertPDF),null);
            Thread th = new Thread(t);
            th.Start();
        }

        private void StartConvertPDF()
        {
        }
        private void EndConvertPDF(object obj)
        {
            // This runs on a pool thread, so InvokeRequired reads true; the title is set on the UI
            // thread.
            bool bInvokeRequired = this.InvokeRequired;
            // The form's BeginInvoke posts the delegate to the UI thread; the captured value makes
            // the title read "True".
            this.BeginInvoke(new MethodInvoker(delegate { this.Text = bInvokeRequired.ToString(); }));
        }
    }
}
