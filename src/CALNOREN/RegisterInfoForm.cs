using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>Shows a registered user's e-mail and the licence's expiry date.</summary>
    public class RegisterInfoForm : BaseForm
    {
        public RegisterInfoForm()
        {
            this.ClientSize = new Size(360, 170);
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.Opacity = 0;
            this.ShowMinButton = false;
            this.ShowInTaskbar = false;
            this.Controls.Add(new System.Windows.Forms.Panel { Bounds = new Rectangle(0, 0, 360, 32), BackColor = Color.FromArgb(53, 53, 53) });
            AddLabel("labRegFor", Lan("labRegFor"), 20, 44);
            AddLabel("labEmail", Lan("labEmail") + " " + CMM.UserEmail, 20, 74);
            AddLabel("labExpiryDate", Lan("labExpiryDate") + " " + CMM.FormatDate(CMM.ExpiredDate), 20, 100);
            Button btnClose = new Button { Name = "btnClose", Text = Lan("btnClose"), Bounds = new Rectangle(250, 130, 90, 28) };
            btnClose.Click += delegate { this.Close(); };
            this.Controls.Add(btnClose);
            DragControl.SetDrag(this);
        }

        private static string Lan(string strKey)
        {
            return Language.GetStringRegisterInfoForm(strKey);
        }

        private void AddLabel(string strName, string strText, int x, int y)
        {
            this.Controls.Add(new System.Windows.Forms.Label { Name = strName, Text = strText, Bounds = new Rectangle(x, y, 320, 20) });
        }
    }
}
