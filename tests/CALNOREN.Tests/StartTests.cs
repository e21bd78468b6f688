/*
 * Checks start-up, the English resources and registration. The tray context, built with a start
 * argument, must show its main form to an unregistered user, and each tab click must check only
 * that tab and bring its page to the front. Every English resource string is scanned for leftover
 * non-Latin text or escaped quotes. Registration must answer bad input with specific messages.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace CALNOREN.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheTrayContextShowsTheMainWindowAndEveryTabBringsItsPage()
        {
            Ui.StartProgram();
            TaskTrayApplicationContext context = new TaskTrayApplicationContext(new[] { "start" });
            MainForm form = Ui.Field<MainForm>(context, "m_MainForm");
            Assert.True(form.Visible);
            Assert.False(CMM.RegisterUser);

            Panel pages = Ui.Field<Panel>(form, "panBGMain");
            foreach (string name in new[] { "tabScan", "tabOptimiz", "tabBackup", "tabOerview" })
            {
                TabButtonAdv tab = Ui.Field<TabButtonAdv>(form, name);
                Ui.Click(tab);
                Assert.True(tab.Checked);
                // Child index 0 is the front of the panel's z-order, so the selected page is the
                // one on top.
                Assert.Equal(0, pages.Controls.GetChildIndex(tab.SelectedControl));
                // The tabs act as a group: the clicked tab is the only checked one.
                foreach (string other in new[] { "tabScan", "tabOptimiz", "tabBackup", "tabOerview" })
                    Assert.Equal(other == name, Ui.Field<TabButtonAdv>(form, other).Checked);
            }
            form.Dispose();
        }

        [Fact]
        public void TheEnglishTablesHoldPlainEnglishAndTheScheduleLabelsNameTheirTasks()
        {
            foreach (System.Type table in typeof(Language).Assembly.GetTypes().Where(t => t.Namespace == "CALNOREN.language.en"))
            {
                // Each resource class exposes a static ResourceManager property, which is why the
                // target passed is null.
                ResourceManager manager = (ResourceManager)table.GetProperty("ResourceManager").GetValue(null);
                foreach (DictionaryEntry entry in manager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                {
                    string key = (string)entry.Key, value = (string)entry.Value;
                    // Characters from U+2E80 upward cover the CJK blocks, and a literal
                    // backslash-quote is an escape left in the text.
                    Assert.False(value.Any(c => c >= '\u2e80') || value.Contains("\\'"), table.Name + "." + key + ": " + value);
                    // A label, button or check-box text equal to its own key is an untranslated
                    // placeholder.
                    Assert.False(value == key && (key.StartsWith("lab") || key.StartsWith("btn") || key.StartsWith("chk")), table.Name + "." + key);
                }
            }
            Assert.Contains("clean", Language.GetStringOptionForm("chkAutoClean"));
            // Only the backup check ignores case; the clean label must contain a lowercase
            // "clean".
            Assert.Contains("backup", Language.GetStringOptionForm("chkAutoBackup"), System.StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void RegistrationRefusesEveryCodeWithAMessageForEachFault()
        {
            Ui.StartProgram();
            RegisterForm form = new RegisterForm(3, 2);
            form.Show();
            TextBox email = (TextBox)form.Controls["txtEmail"];
            TextBox code = (TextBox)form.Controls["txtCode"];
            Control message = form.Controls["labMessage"];
            Button register = (Button)form.Controls["btnActivate"];

            // The first click is made with both boxes empty, the second with a malformed address,
            // and the third with a well-formed address and a code; each message is read right
            // after its click.
            register.PerformClick();
            string empty = message.Text;
            email.Text = "not-an-address";
            register.PerformClick();
            string bad = message.Text;
            email.Text = "user@example.com";
            code.Text = "ABCD-1234-EFGH";
            register.PerformClick();
            string refused = message.Text;

            Assert.Equal(Language.GetStringRegisterForm("MsgEmailErr"), empty);
            Assert.Equal(Language.GetStringRegisterForm("MsgRegFaild"), bad);
            Assert.Equal(Language.GetStringRegisterForm("MsgCodeInvalidErr"), refused);
            // This stops the equality checks from passing just because both the lookup and the
            // message are empty.
            Assert.False(string.IsNullOrEmpty(refused));
            Assert.False(CMM.RegisterUser);
            form.Dispose();
        }
    }
}
