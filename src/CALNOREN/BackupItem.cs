/*
 * A 480 by 30 row control for one backup file. It draws its info text itself and shows a busy
 * picture with both buttons disabled while a backup is running. Remove asks for confirmation,
 * deletes the file and takes the row out of its parent. Restore passes the file path to
 * RestoreRegedit subscribers when CMM.RegisterUser is true, and otherwise opens a RegisterForm.
 * SetBackupInfo and SetInfo replace the stored values and invalidate the control so that OnPaint
 * redraws it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CALNOREN.Properties;
using ECo8dAxFuP8Y8VDWW5;

namespace CALNOREN
{
	public class BackupItem : UserControl
	{
		internal delegate void RestoreRegeditDelegate(string strBackFullFileName);

		public bool m_IsBeingBackup;

		private SolidBrush m_BrushText;

		private string m_InfoText;

		public string m_BackFullFileName;

		private RestoreRegeditDelegate m_RestoreRegedit;

		private IContainer components;

		private ButtonAdv btnRemove;

		private ButtonAdvB btnRestore;

		private PictureBox picBackuping;

		public BackupItem(string strFullFileName, string strInfoText)
		{
			InitializeComponent();
			// Double buffering keeps the hand-drawn text from flickering when Invalidate triggers
			// a repaint.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			m_BrushText = new SolidBrush(Color.Black);
			m_BackFullFileName = strFullFileName;
			m_InfoText = strInfoText;
			// SetControlState below is passed the field's default false, so it hides this picture
			// again and enables both buttons.
			picBackuping.Visible = true;
			SetControlState(m_IsBeingBackup);
			// Replaces the designer text with the string whose tag is the control name,
			// "btnRestore".
			btnRestore.Text = Language.GetStringBackupUC(btnRestore.Name);
		}

		public BackupItem(string strFullFileName, string strInfoText, bool isBeingBackup)
		{
			InitializeComponent();
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			m_BrushText = new SolidBrush(Color.Black);
			m_BackFullFileName = strFullFileName;
			m_InfoText = strInfoText;
			m_IsBeingBackup = isBeingBackup;
			SetControlState(isBeingBackup);
			btnRestore.Text = Language.GetStringBackupUC(btnRestore.Name);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// Draws the text before base.OnPaint, so Paint event handlers draw on top of it.
			graphics.DrawString(m_InfoText, Font, m_BrushText, 40f, 8f);
			base.OnPaint(e);
		}

		public void SetBackupInfo(string strFullFileName, string strInfoText, bool isBeingBackup)
		{
			m_InfoText = strInfoText;
			m_IsBeingBackup = isBeingBackup;
			m_BackFullFileName = strFullFileName;
			SetControlState(isBeingBackup);
			// Forces a repaint so that OnPaint shows the new info text.
			Invalidate();
		}

		private void SetControlState(bool isBeingBackup)
		{
			if (isBeingBackup)
			{
				picBackuping.Visible = true;
				btnRestore.Enabled = btnRemove.Enabled = false;
			}
			else
			{
				picBackuping.Visible = false;
				btnRestore.Enabled = btnRemove.Enabled = true;
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Keeps the parent in a local because Parent becomes null once this control is
			// removed.
			Control parent = Parent;
			if (MessageBox.Show(Language.GetStringBackupUC("DelConfirmContext"), Language.GetStringBackupUC("DelConfirmTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Lets pending messages run, such as the repaint under the closed dialog, before
				// the delete and removal.
				Application.DoEvents();
				CMM.DeleteFile(m_BackFullFileName);
				parent.Controls.Remove(this);
			}
		}

		/// <summary>
		/// The synchronized accessors lock on this instance while changing the subscriber list.
		/// </summary>
		internal event RestoreRegeditDelegate RestoreRegedit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_RestoreRegedit += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_RestoreRegedit -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnRestore_Click(object sender, EventArgs e)
		{
			if (CMM.RegisterUser)
			{
				// The delegate is null when there are no subscribers.
				if (m_RestoreRegedit != null)
				{
					m_RestoreRegedit(m_BackFullFileName);
				}
				return;
			}
			new RegisterForm(l.Ygi2Fh0hm(52540)).ShowDialog();
		}

		public void SetInfo(string strInfo)
		{
			m_InfoText = strInfo;
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BackupItem));
            btnRestore = new ButtonAdvB();
			picBackuping = new System.Windows.Forms.PictureBox();
			btnRemove = new ButtonAdv();
			((ISupportInitialize)picBackuping).BeginInit();
			((ISupportInitialize)btnRemove).BeginInit();
			SuspendLayout();
			btnRestore.BackColor = Color.FromArgb(246, 246, 246);
			btnRestore.ColorBorderMouseDown = Color.FromArgb(3, 130, 238);
			btnRestore.ColorBorderMouseEnter = Color.FromArgb(21, 120, 205);
			btnRestore.ColorBorderMouseLeave = Color.FromArgb(5, 96, 174);
			btnRestore.ColorFillMouseDown = Color.FromArgb(3, 130, 238);
			btnRestore.ColorFillMouseEnter = Color.FromArgb(62, 166, 254);
			btnRestore.ColorFillMouseLeave = Color.FromArgb(0, 138, 255);
			btnRestore.ColorForeMouseDown = Color.White;
			btnRestore.ColorForeMouseEnter = Color.White;
			btnRestore.ColorForeMouseLeave = Color.White;
			btnRestore.EnabledMouseUp = true;
			btnRestore.ForeColor = Color.White;
			btnRestore.Location = new Point(368, 4);
			btnRestore.Name = "btnRestore";
			btnRestore.Size = new Size(81, 24);
			btnRestore.TabIndex = 9;
			btnRestore.Text = "Restore";
			btnRestore.TextAlign = ContentAlignment.MiddleCenter;
			btnRestore.Click += new EventHandler(btnRestore_Click);
			picBackuping.Image = (Image)componentResourceManager.GetObject("picBackuping.Image");
			picBackuping.Location = new Point(5, 4);
			picBackuping.Name = "picBackuping";
			picBackuping.Size = new Size(22, 22);
			picBackuping.SizeMode = PictureBoxSizeMode.Zoom;
			picBackuping.TabIndex = 10;
			picBackuping.TabStop = false;
			picBackuping.Visible = false;
			btnRemove.Checked = false;
			btnRemove.EnabledMouseUp = true;
			btnRemove.Image = Resources.del1;
			btnRemove.Location = new Point(455, 4);
			btnRemove.Name = "btnRemove";
			btnRemove.Object1 = null;
			btnRemove.Object2 = null;
			btnRemove.Size = new Size(22, 22);
			btnRemove.SizeMode = PictureBoxSizeMode.AutoSize;
			btnRemove.TabIndex = 0;
			btnRemove.TabStop = false;
			btnRemove.Text = "";
			btnRemove.UButtonType = ButtonAdv.ButtonType.Normal;
			btnRemove.UMouseDownImg = Resources.del3;
			btnRemove.UMouseEnterImg = Resources.del2;
			btnRemove.UMouseLeaveImg = Resources.del1;
			btnRemove.UMouseUpImg = Resources.del2;
			btnRemove.UTextFont = new Font(l.Ygi2Fh0hm(52686), 9f);
			btnRemove.UTextForeColor = Color.FromArgb(54, 67, 72);
			btnRemove.Click += new EventHandler(btnRemove_Click);
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(picBackuping);
			Controls.Add(btnRestore);
			Controls.Add(btnRemove);
			Font = new Font(l.Ygi2Fh0hm(52702), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			Name = "BackupItem";
			Size = new Size(480, 30);
			((ISupportInitialize)picBackuping).EndInit();
			((ISupportInitialize)btnRemove).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
