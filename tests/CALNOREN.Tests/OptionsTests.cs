/*
 * Tests the options dialog, opened each time after Ui.StartProgram. The autorun check box follows
 * whether CALNOREN.lnk exists in the user's startup folder. The update check box follows
 * Paras.AutoCheckUpdate. Schedules for cleaning and backup need a registered user and are saved in
 * minutes, with -1 when off, to Paras and options.ini. Reopening the dialog shows the saved
 * choices.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CALNOREN.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Joined without a separator, so GetUserStartupPath must end with one.
        /// </summary>
        private static readonly string Link = CMM.GetUserStartupPath + "CALNOREN.lnk";

        private static OptionForm Open()
        {
            Ui.StartProgram();
            OptionForm form = new OptionForm(1);
            form.Show();
            // DoEvents lets the form's pending messages, such as its load, run before the test
            // reads its controls.
            Application.DoEvents();
            return form;
        }

        private static void Ok(OptionForm form)
        {
            Ui.Click(Ui.Field<Control>(form, "btnOK"));
            form.Dispose();
        }

        [Fact]
        public void TheDialogShowsTheSavedUpdateChoiceAndTheAutorunShortcut()
        {
            Paras.AutoCheckUpdate = true;
            // An empty file is enough: only the shortcut's existence is checked.
            File.WriteAllText(Link, "");
            OptionForm form = Open();
            Assert.True(Ui.Field<CheckBoxAdv>(form, "chkCheckUpdate").Checked);
            Assert.True(Ui.Field<CheckBoxAdv>(form, "chkAutoRun").Checked);
            form.Dispose();
            File.Delete(Link);
        }

        [Fact]
        public void SchedulesAreForRegisteredUsersAndOkSavesThemInMinutes()
        {
            OptionForm form = Open();
            CheckBoxAdv clean = Ui.Field<CheckBoxAdv>(form, "chkAutoClean");
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
            {
                clean.Checked = true;
                // Setting Checked waits inside the modal registration form until Dialogs answers
                // it, so Saw needs no wait.
                Assert.True(dialogs.Saw("RegisterForm"));
            }
            Assert.False(clean.Checked);
            Ok(form);
            // -1 marks the schedule as off.
            Assert.Equal(-1, Paras.AutoCleanTime);

            CMM.RegisterUser = true;
            try
            {
                form = Open();
                Ui.Field<CheckBoxAdv>(form, "chkAutoClean").Checked = true;
                Ui.Field<ComboBox>(form, "cbbAutoCleanTime").SelectedIndex = 2;
                Ui.Field<CheckBoxAdv>(form, "chkAutoBackup").Checked = true;
                Ui.Field<ComboBox>(form, "cbbAutoBackupTime").SelectedIndex = 0;
                Ok(form);
                // Index 2 gives 10080 minutes (7 × 1440) and index 0 gives 1440 (24 × 60).
                Assert.Equal(10080, Paras.AutoCleanTime);
                Assert.Equal(1440, Paras.AutoBackupTime);
                Assert.Contains("AutoCleanTime=10080", File.ReadAllText(CMM.GetProductApplicationDataPath + "/" + CO.FOLDER_REG + "/options.ini"));

                form = Open();
                Assert.True(Ui.Field<CheckBoxAdv>(form, "chkAutoClean").Checked);
                Assert.Equal(2, Ui.Field<ComboBox>(form, "cbbAutoCleanTime").SelectedIndex);
                Ui.Field<CheckBoxAdv>(form, "chkAutoClean").Checked = false;
                Ui.Field<CheckBoxAdv>(form, "chkAutoBackup").Checked = false;
                Ok(form);
            }
            finally
            {
                CMM.RegisterUser = false;
            }
            // Unchecking the box saves -1 again.
            Assert.Equal(-1, Paras.AutoBackupTime);
        }

        [Fact]
        public void AutorunMakesAShortcutToTheProgramAndRemovesIt()
        {
            File.Delete(Link);
            OptionForm form = Open();
            Ui.Field<CheckBoxAdv>(form, "chkAutoRun").Checked = true;
            Ok(form);
            Assert.Equal(Path.Combine(Application.StartupPath, "CALNOREN.exe"), LnkFileLib.GetLnkFileInfoTargetPath(Link));

            form = Open();
            Ui.Field<CheckBoxAdv>(form, "chkAutoRun").Checked = false;
            Ok(form);
            // Unchecking autorun deletes the shortcut file.
            Assert.False(File.Exists(Link));
        }
    }
}
