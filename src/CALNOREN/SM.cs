/*
 * Wraps MessageBox.Show in static helpers that fix the buttons and icon for each kind of message
 * (error, information, stop, yes/no question), and NewForm opens a topmost window holding a block
 * of text. Overloads that take an IWin32Window pass it as the owner, so the dialog or window stays
 * in front of that window. The other overloads show unowned dialogs.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CALNOREN
{
    class SM
    {
        public static void ShowError(string sCaption, string sDesc)
        {
            MessageBox.Show(sDesc, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string sCaption, string sDesc, IWin32Window w)
        {
            MessageBox.Show(w, sDesc, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string sCaption, string sDesc)
        {
            MessageBox.Show(sDesc, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Takes any object and shows its ToString result under a fixed caption. A null argument
        /// throws NullReferenceException before any dialog appears.
        /// </summary>
        public static void ShowInfo(object objDesc)
        {
            string sDesc = objDesc.ToString();
            string sCaption = "Sky微博下载器任性版";
            MessageBox.Show(sDesc, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns DialogResult.Yes or DialogResult.No. The button argument chooses which one has
        /// focus, so Enter picks it; for example, MessageBoxDefaultButton.Button2 makes No the
        /// default.
        /// </summary>
        public static DialogResult ShowQuestion(string sDesc, MessageBoxDefaultButton button)
        {
            string sCaption = "询问";
            return MessageBox.Show(sDesc, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, button);
        }

        public static DialogResult ShowQuestion(string sDesc, MessageBoxDefaultButton button, IWin32Window w)
        {
            string sCaption = "询问";
            return MessageBox.Show(w, sDesc, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, button);
        }

        /// <summary>
        /// Adds a Cancel button, so callers must also handle DialogResult.Cancel. Closing the box
        /// with Esc or its close box returns the same value.
        /// </summary>
        public static DialogResult ShowQuestionWithCancel(string sDesc, MessageBoxDefaultButton button)
        {
            string sCaption = "询问";
            return MessageBox.Show(sDesc, sCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, button);
        }

        public static void ShowStop(string sCaption, string sDesc)
        {
            MessageBox.Show(sDesc, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void ShowStop(string sDesc)
        {
            string sCaption = "警告";
            MessageBox.Show(sDesc, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }


        /// <summary>
        /// Shows strText in an editable RichTextBox that fills a 600x400 topmost window centered on
        /// the screen. Show does not block, so this method returns at once and the window stays
        /// open until the user closes it.
        /// </summary>
        public static void NewForm(string strText)
        {
            RichTextBox bb = new RichTextBox();
            bb.Dock = DockStyle.Fill;
            bb.Text = strText;
            new Form()
            {
                StartPosition = FormStartPosition.CenterScreen,
                Font = new Font("Microsoft Sans Serif", 9),
                Size = new Size(600, 400),
                Controls = { bb },
                TopMost = true

            }.Show();
        }
        /// <summary>
        /// Builds the same window as the overload above, but with a different font family. The
        /// window is owned by w, so it closes and minimizes together with that owner.
        /// </summary>
        public static void NewForm(string strText, IWin32Window w)
        {
            RichTextBox bb = new RichTextBox();
            bb.Dock = DockStyle.Fill;
            bb.Text = strText;
            new Form()
            {
                StartPosition = FormStartPosition.CenterScreen,
                Font = new Font("宋体", 9),
                Size = new Size(600, 400),
                Controls = { bb },
                TopMost = true

            }.Show(w);
        }
    }
}
