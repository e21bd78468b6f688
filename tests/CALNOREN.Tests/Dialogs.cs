using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CALNOREN.Tests
{
    /// <summary>
    /// Answers the modal dialogs (message boxes, registration form) the program opens while a test
    /// runs, as a user would, and keeps the type name of each one it answered.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Threading.Timer m_Timer;
        private readonly DialogResult m_Answer;
        public readonly List<string> Answered = new List<string>();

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
                lock (Answered)
                    Answered.Add(form.GetType().Name);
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
