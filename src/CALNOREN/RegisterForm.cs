using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>
    /// The registration form: says why it opened (errors found, items to optimise, a backup done,
    /// a feature that needs registration) and takes an e-mail and a registration code, which
    /// RegNow checks. Buy Now opens the order page.
    /// </summary>
    public class RegisterForm : BaseForm
    {
        private readonly System.Windows.Forms.Label labTitle = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label labReason = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label labEmail = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label labRegCode = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label labMessage = new System.Windows.Forms.Label();
        private readonly TextBox txtEmail = new TextBox();
        private readonly TextBox txtCode = new TextBox();
        private readonly Button btnActivate = new Button();
        private readonly Button btnBuy = new Button();
        private readonly Button btnClose = new Button();

        public RegisterForm()
        {
            InitializeComponent(Lan("labSuggestActivate"));
        }

        /// <summary>Opened by a feature that needs registration; strFeature names it.</summary>
        public RegisterForm(string strFeature)
        {
            InitializeComponent(Lan("labActivateDesc"));
        }

        public RegisterForm(int iCleanNum, int iOptimizeNum)
        {
            InitializeComponent(Lan("labRegNum") + " " + iCleanNum + Environment.NewLine + Lan("labRegNumDesc")
                + Environment.NewLine + Lan("labOptNum") + " " + iOptimizeNum + Environment.NewLine + Lan("labOptNumDesc"));
        }

        /// <summary>Opened after a full backup made at dtBackup.</summary>
        public RegisterForm(DateTime dtBackup, string strBackup)
        {
            InitializeComponent(Lan("labBackupComplete") + " " + CMM.FormatDateTime(dtBackup)
                + Environment.NewLine + Lan("labBackupSuggest") + Environment.NewLine + Lan("labRestoreSuggest"));
        }

        private static string Lan(string strKey)
        {
            return Language.GetStringRegisterForm(strKey);
        }

        private void InitializeComponent(string strReason)
        {
            this.ClientSize = new Size(520, 330);
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.Opacity = 0;
            this.ShowMinButton = false;
            this.ShowInTaskbar = false;
            this.Text = Lan("MsgCaption");
            this.Controls.Add(new System.Windows.Forms.Panel { Bounds = new Rectangle(0, 0, 520, 32), BackColor = Color.FromArgb(53, 53, 53) });

            labTitle.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            labReason.ForeColor = Color.FromArgb(114, 114, 114);
            labMessage.ForeColor = Color.Red;
            txtEmail.Name = "txtEmail";
            txtCode.Name = "txtCode";
            labMessage.Name = "labMessage";
            Place(labTitle, "labRegistryCleanup", 20, 44, 480, 24);
            Place(labReason, null, 20, 74, 480, 110);
            labReason.Text = strReason;
            Place(labEmail, "labEmail", 20, 196, 100, 20);
            Place(txtEmail, null, 120, 194, 300, 20);
            Place(labRegCode, "labRegCode", 20, 226, 100, 20);
            Place(txtCode, null, 120, 224, 300, 20);
            Place(labMessage, null, 20, 252, 480, 32);
            Place(btnActivate, "btnActivate", 120, 290, 100, 28);
            Place(btnBuy, "btnBuy", 230, 290, 100, 28);
            Place(btnClose, "btnClose", 400, 290, 100, 28);

            btnActivate.Click += btnActivate_Click;
            btnBuy.Click += delegate { CMM.OrderNow(); };
            btnClose.Click += delegate { this.Close(); };
            DragControl.SetDrag(this);
        }

        private void Place(Control control, string strKey, int x, int y, int width, int height)
        {
            control.Bounds = new Rectangle(x, y, width, height);
            if (strKey != null)
            {
                control.Name = strKey;
                control.Text = Lan(strKey);
            }
            this.Controls.Add(control);
        }

        /// <summary>
        /// Checks the e-mail and the code, then asks RegNow; each refusal says why on the form.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            string strEmail = txtEmail.Text.Trim();
            string strCode = txtCode.Text.Trim();
            if (strEmail.Length == 0)
                labMessage.Text = Lan("MsgEmailErr");
            else if (!CMM.IsValidEmail(strEmail))
                labMessage.Text = Lan("MsgRegFaild");
            else if (strCode.Length == 0)
                labMessage.Text = Lan("MsgCodeErr");
            else if (!new RegNow().ValidateRegCode(strEmail, strCode))
                labMessage.Text = Lan("MsgCodeInvalidErr");
            else
            {
                CMM.UserEmail = strEmail;
                CMM.RegisterUser = true;
                SM.ShowInfo(Lan("MsgCaption"), Lan("MsgRegSuccess"));
                this.Close();
            }
        }
    }
}
