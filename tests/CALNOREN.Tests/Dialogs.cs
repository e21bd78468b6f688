using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CALNOREN.Tests
{
    /// <summary>
    /// Answers the modal dialogs (message boxes, registration form) the program opens while a test
    /// runs, as a user would, and keeps the type name of each one it answered and the text of
    /// each message box.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Threading.Timer m_Timer;
        private readonly DialogResult m_Answer;
        public readonly List<string> Answered = new List<string>();
        public readonly List<string> Messages = new List<string>();

        public Dialogs(DialogResult answer)
        {
            m_Answer = answer;
            m_Timer = new System.Threading.Timer(delegate { AnswerOpenDialogs(); }, null, 200, 200);
        }

        private void AnswerOpenDialogs()
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in open.Where(f => f.Modal && f.IsHandleCreated))
            {
                FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                lock (Answered)
                {
                    Answered.Add(form.GetType().Name);
                    if (message != null)
                        Messages.Add((string)message.GetValue(form));
                }
                form.BeginInvoke(new MethodInvoker(delegate { form.DialogResult = m_Answer; }));
            }
        }

        public bool Saw(string formType)
        {
            lock (Answered)
                return Answered.Contains(formType);
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }
}
