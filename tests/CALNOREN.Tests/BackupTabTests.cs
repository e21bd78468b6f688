/*
 * Drives the main form's backup tab the way a user would. Ui finds and clicks private controls,
 * Dialogs answers the modal forms, and Reg seeds registry values. The tests then check the files
 * in the backup folder, the rows of the backup list, the saved options and the registry itself.
 * FullBackup is shared by two tests: it seeds HKEY_USERS, clicks the full-backup button while
 * unregistered, and returns the one new file. CMM.RegisterUser is set to true only inside try
 * blocks and reset in finally, so every test starts as an unregistered user.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CALNOREN.Tests
{
    public class BackupTabTests
    {
        /// <summary>
        /// Path under HKEY_USERS that FullBackup fills; the restore test changes it and reads it
        /// back through regedit.
        /// </summary>
        private const string Seeded = @"S-1-5-21-0\Software\CalnorenBackup";

        private static BackupItem[] Rows(BackupUC backup)
        {
            // Every control in the detail panel is cast to BackupItem, so any other control there
            // would make Cast throw.
            return Ui.Field<Panel>(backup, "panBackupDetail").Controls.Cast<BackupItem>().ToArray();
        }

        /// <summary>The row of a backup file (a new backup's name has a backslash before the ticks).</summary>
        private static BackupItem Row(BackupUC backup, string file)
        {
            // Gives null when no row matches and throws when two do; for example
            // "…RegBackupAll\1234.reg" becomes "…RegBackupAll/1234.reg", which ends with
            // "/1234.reg".
            return Rows(backup).SingleOrDefault(r => r.m_BackFullFileName.Replace('\\', '/').EndsWith("/" + Path.GetFileName(file)));
        }

        /// <summary>
        /// The key as another process sees it: Mono keeps the keys this process has read, so a
        /// change that the regedit stand-in imports is read back through the stand-in.
        /// </summary>
        private static string Exported(string key)
        {
            string file = Path.GetTempFileName();
            // The key path is quoted so that a space in it stays inside one argument; WaitForExit
            // makes sure the export is written before it is read.
            using (Process regedit = Process.Start("regedit", "/a " + file + " \"HKEY_USERS\\" + key + "\""))
                regedit.WaitForExit();
            return File.ReadAllText(file);
        }

        /// <summary>A full backup through the backup tab, as the unregistered user of the program.</summary>
        private static string FullBackup(MainForm form, BackupUC backup)
        {
            Reg.Set(Registry.Users, Seeded, "Colour", "blue");
            // 400 zero bytes become "00" joined by commas, about 1199 characters of hex, which
            // keeps the export above the 1024 bytes the first test asserts.
            Reg.Set(Registry.Users, Seeded, "Blob", new byte[400]);
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabBackup"));
            // Snapshot of the folder taken before the click, so Except(...).Single() below needs
            // exactly one new file and throws on none or several.
            string[] before = Directory.GetFiles(CMM.GetRegBackupPathAll);
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
            {
                Ui.Click(Ui.Field<Control>(backup, "btnBackupRegFull"));
                // The answered RegisterForm is taken as the end of the backup; Cancel declines
                // registration.
                ScanTabTests.WaitFor(() => dialogs.Saw("RegisterForm"));
            }
            return Directory.GetFiles(CMM.GetRegBackupPathAll).Except(before).Single();
        }

        [Fact]
        public void AFullBackupExportsHkeyUsersListsItAndShowsTheRegistrationForm()
        {
            MainForm form = ScanTabTests.OpenMainForm();
            BackupUC backup = Ui.Field<BackupUC>(form, "backupUC1");
            string file = FullBackup(form, backup);

            string text = File.ReadAllText(file);
            Assert.StartsWith("REGEDIT4", text);
            Assert.Contains("\"Colour\"=\"blue\"", text);
            Assert.True(new FileInfo(file).Length >= 1024);
            Assert.False(Row(backup, file).m_IsBeingBackup);
            // The backup type is stored as the enum member's name.
            Assert.Equal(BackupUC.BackupType.Full.ToString(), CMM.ReadOptionUser("RegistryBackup", "LastBackupType"));
            Assert.True(Ui.Field<Control>(backup, "btnBackupRegFull").Enabled);
            // After a click the button shows its mouse-up picture.
            ButtonAdv button = Ui.Field<ButtonAdv>(backup, "btnBackupRegFull");
            // OnMouseUp is protected, so it is raised by name; Assert.Same then needs the very
            // image object, not an equal copy.
            Ui.Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Same(button.UMouseUpImg, button.Image);
            // LoadBackup rebuilds the list from disk, so finding the row again shows the file is
            // listed after a reload.
            backup.LoadBackup();
            Assert.NotNull(Row(backup, file));
            form.Dispose();
        }

        [Fact]
        public void ABackupUnderOneKilobyteIsNotListedAndTheButtonWorksAgain()
        {
            // Each user key under HKEY_USERS is handed to Reg.Remove, leaving the full export
            // little to hold.
            foreach (string user in Registry.Users.GetSubKeyNames())
                Reg.Remove(Registry.Users, user);
            MainForm form = ScanTabTests.OpenMainForm();
            BackupUC backup = Ui.Field<BackupUC>(form, "backupUC1");
            Control button = Ui.Field<Control>(backup, "btnBackupRegFull");
            using (Dialogs dialogs = new Dialogs(DialogResult.OK))
            {
                Ui.Click(button);
                ScanTabTests.WaitFor(() => dialogs.Saw("MessageBoxForm"));
            }
            // No row may be left in the backing-up state after the message is answered.
            Assert.DoesNotContain(Rows(backup), r => r.m_IsBeingBackup);
            Assert.True(button.Enabled);
            form.Dispose();
        }

        [Fact]
        public void RestoreLastOfAnUnreadableBackupReportsFailureAndKeepsTheFile()
        {
            Ui.StartProgram();
            // Registry-file text, not the XML a clean writes, named as the newest clean backup.
            string file = CMM.GetRegBackupPathInc + "/999912312359.reg";
            File.WriteAllText(file, "REGEDIT4\r\n\r\n[HKEY_CURRENT_USER\\Software\\CalnorenUnread]\r\n\"Name\"=\"x\"\r\n");
            MainForm form = ScanTabTests.OpenMainForm();
            BackupUC backup = Ui.Field<BackupUC>(form, "backupUC1");
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabBackup"));
            // The button is drawn idle, in its own border colour.
            ButtonAdvB restoreLast = Ui.Field<ButtonAdvB>(backup, "btnRestoreLast");
            using (Bitmap face = new Bitmap(restoreLast.Width, restoreLast.Height))
            {
                restoreLast.DrawToBitmap(face, new Rectangle(Point.Empty, restoreLast.Size));
                // The middle of the top pixel row is part of the border; ARGB values are compared
                // because Color equality also compares names.
                Assert.Equal(restoreLast.ColorBorderMouseLeave.ToArgb(), face.GetPixel(face.Width / 2, 0).ToArgb());
            }
            try
            {
                using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
                {
                    Ui.Click(Ui.Field<Control>(backup, "btnRestoreLast"));
                    // Yes answers each prompt, and the last message text must be the
                    // RstdiagMessage2 string.
                    Assert.Equal(Language.GetStringBackupUC("RstdiagMessage2"), dialogs.Messages.Last());
                }
                Assert.True(File.Exists(file));
                // The file is still there and the key it names was not imported.
                Assert.False(Reg.Exists(Registry.CurrentUser, @"Software\CalnorenUnread"));
            }
            finally
            {
                // Deleted even when an assertion fails, so later tests do not see this file as the
                // newest backup.
                File.Delete(file);
            }
            form.Dispose();
        }

        [Fact]
        public void ARegisteredRestoreImportsTheBackupAndRemoveDeletesIt()
        {
            MainForm form = ScanTabTests.OpenMainForm();
            BackupUC backup = Ui.Field<BackupUC>(form, "backupUC1");
            // A data folder whose path holds a space, as a user's profile folder may.
            CMM.GetProductApplicationDataPath = Path.Combine(Reg.TempDir(), "Calnoren Data");
            string file = FullBackup(form, backup);
            BackupItem row = Row(backup, file);
            // Changed after the backup, so a working restore shows up as "blue" coming back.
            Reg.Set(Registry.Users, Seeded, "Colour", "red");

            // Unregistered, Restore shows the registration form and imports nothing.
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
                Ui.Click(Ui.Field<Control>(row, "btnRestore"));
            // Read through regedit rather than Registry here, for the reason in Exported's
            // summary.
            Assert.Contains("\"Colour\"=\"red\"", Exported(Seeded));

            CMM.RegisterUser = true;
            try
            {
                using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
                {
                    Ui.Click(Ui.Field<Control>(row, "btnRestore"));
                    // The run counts as finished once at least two dialogs are answered and the
                    // tab is enabled again; the last message holds the result.
                    ScanTabTests.WaitFor(() => dialogs.Answered.Count >= 2 && backup.Enabled);
                    Assert.Equal(Language.GetStringBackupUC("RestoreSuccDo"), dialogs.Messages.Last());
                }
                Assert.Contains("\"Colour\"=\"blue\"", Exported(Seeded));

                // A backup that regedit cannot import is reported as not restored.
                File.Move(file, file + ".away");
                using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
                {
                    Ui.Click(Ui.Field<Control>(row, "btnRestore"));
                    ScanTabTests.WaitFor(() => dialogs.Answered.Count >= 2 && backup.Enabled);
                    Assert.Equal(Language.GetStringBackupUC("RestoreFailDo"), dialogs.Messages.Last());
                }
                // Moved back so that the Remove steps below find the file.
                File.Move(file + ".away", file);
            }
            finally
            {
                CMM.RegisterUser = false;
            }

            using (new Dialogs(DialogResult.No))
                Ui.Click(Ui.Field<Control>(row, "btnRemove"));
            // Answering No to Remove keeps the file; Yes then deletes it and drops the row,
            // matched by reference.
            Assert.True(File.Exists(file));
            using (new Dialogs(DialogResult.Yes))
                Ui.Click(Ui.Field<Control>(row, "btnRemove"));
            Assert.False(File.Exists(file));
            Assert.DoesNotContain(row, Rows(backup));
            form.Dispose();
        }
    }
}
