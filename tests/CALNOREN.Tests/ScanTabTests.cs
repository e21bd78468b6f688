/*
 * Tests the scan tab and the scan detail view on the real main form, against registry entries
 * written by ScannerTests.Seed. OpenMainForm starts the program through its tray context and
 * returns its main form. WaitFor pumps the message loop until a condition holds, because scans and
 * cleans report back through UI events. ScanThroughTheTab joins the two to run a full scan and
 * return the result view, which the tests then untick, clean, restore and filter. CMM.RegisterUser
 * is turned on only around cleans and turned off again in finally blocks, because every test
 * shares it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CALNOREN.Tests
{
    public class ScanTabTests
    {
        internal static void WaitFor(Func<bool> done)
        {
            // Sixty seconds limits a scan that never ends. The final Assert checks the condition
            // once more, so a timeout fails the test instead of returning quietly.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents lets UI events such as FinishScan run on this thread while it waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        internal static MainForm OpenMainForm()
        {
            Ui.StartProgram();
            // The tray context is given the argument start and builds the main form, which it
            // keeps in m_MainForm. DoEvents then runs the pending load messages.
            TaskTrayApplicationContext context = new TaskTrayApplicationContext(new[] { "start" });
            Application.DoEvents();
            // Made after the forms, which turn the check off: a control set off the UI thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            return Ui.Field<MainForm>(context, "m_MainForm");
        }

        /// <summary>Seeds the registry and scans every section through the scan tab.</summary>
        private static DataView ScanThroughTheTab(MainForm form)
        {
            ScannerTests.Seed();
            ScanUC scan = Ui.Field<ScanUC>(form, "scanUC1");
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabScan"));
            bool finished = false;
            // The handler is subscribed before the scan starts, so a fast scan cannot finish
            // unseen.
            scan.FinishScan += delegate { finished = true; };

            // The click handler is called directly with null arguments. The wait needs both
            // FinishScan and a cleared CMM.IsBeingScan before the results are read.
            scan.btnStartScan_Click(null, null);
            WaitFor(() => finished && !CMM.IsBeingScan);
            Application.DoEvents();
            return Ui.Field<DataView>(scan, "m_ScanResultView");
        }

        [Fact]
        public void ScanFindsTheSeededEntriesARegisteredCleanRemovesThemAndRestoreLastBringsThemBack()
        {
            MainForm form = OpenMainForm();
            ScanUC scan = Ui.Field<ScanUC>(form, "scanUC1");
            DataView results = ScanThroughTheTab(form);
            // The Run value CalnorenBad, which points to a missing file, is reported under
            // StartupFiles, while CalnorenGood, which runs /bin/sh, is not.
            Assert.Contains(results.Cast<DataRowView>(), r => (string)r["SectionName"] == "StartupFiles" && (string)r["FileName"] == "CalnorenBad");
            Assert.DoesNotContain(results.Cast<DataRowView>(), r => (string)r["FileName"] == "CalnorenGood");
            // The total label and the saved ScanRegErrorNum option must both equal the number of
            // result rows.
            Assert.Equal(results.Count.ToString(), Ui.Field<Control>(scan, "labTotalErrors").Text);
            Assert.Equal(results.Count.ToString(), CMM.ReadOptionUser("RegistryScan", "ScanRegErrorNum"));

            // Untick one entry: the clean leaves it.
            DataRowView kept = results.Cast<DataRowView>().First(r => (string)r["SectionName"] == "EmptyRegistryKey" && ((string)r["RegPath"]).EndsWith("calnorenempty"));
            kept["Selected"] = false;
            // EndEdit commits the unticked value to the row, so the clean sees it.
            kept.EndEdit();
            // The ticked rows are counted after the untick, so this count is what the clean should
            // add to CleanRegNum.
            int ticked = results.Cast<DataRowView>().Count(r => (bool)r["Selected"]);
            // A clean's backup is named by the minute: earlier tests' backups are cleared first.
            foreach (string file in Directory.GetFiles(CMM.GetRegBackupPathInc))
                File.Delete(file);
            int cleanedBefore;
            // TryParse leaves 0 when no clean has been counted yet.
            int.TryParse(CMM.ReadOptionUser("RegistryClean", "CleanRegNum"), out cleanedBefore);

            CMM.RegisterUser = true;
            try
            {
                // The clean runs as a registered user with AutoCleanErrors set, through the
                // private click handler. The finally turns registration off even if the clean
                // throws.
                scan.AutoCleanErrors = true;
                Ui.Call(scan, "btnClean_Click", null, EventArgs.Empty);
            }
            finally
            {
                CMM.RegisterUser = false;
            }

            // Exactly one backup file shows that this clean wrote its backup, which is why the
            // older files were deleted first.
            Assert.Single(Directory.GetFiles(CMM.GetRegBackupPathInc));
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Null(run.GetValue("CalnorenBad"));
            // The unticked empty key is still there after the clean.
            Assert.True(Reg.Exists(Registry.CurrentUser, @"Software\CalnorenEmpty"));
            // For example, with 5 cleaned earlier and 8 ticked now, CleanRegNum becomes 13.
            Assert.Equal((cleanedBefore + ticked).ToString(), CMM.ReadOptionUser("RegistryClean", "CleanRegNum"));

            // Restore last, from the backup tab: the newest clean's backup goes back and is deleted.
            BackupUC backup = Ui.Field<BackupUC>(form, "backupUC1");
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabBackup"));
            Control restoreLast = Ui.Field<Control>(backup, "btnRestoreLast");
            Assert.True(restoreLast.Enabled);
            // The Restore last confirmation is answered Yes.
            using (new Dialogs(DialogResult.Yes))
                Ui.Click(restoreLast);
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Equal(Reg.Missing + ".exe -silent", run.GetValue("CalnorenBad"));
            Assert.Empty(Directory.GetFiles(CMM.GetRegBackupPathInc));
            form.Dispose();
        }

        [Fact]
        public void AScanOfThousandsOfInvalidRunValuesFindsThemAllStopAsksFirstAndACleanRemovesThem()
        {
            const string Run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(Run))
            {
                // Twenty thousand values are written under the user Run key, each naming an
                // executable path that the test never creates.
                for (int i = 0; i < 20000; i++)
                    run.SetValue("CalnorenMany" + i, "/opt/nowhere/g" + i + ".exe");
            }
            int thrown = 0;
            ThreadExceptionEventHandler onError = delegate { thrown++; };
            // Exceptions that reach the UI thread are counted, so a cross-thread failure during
            // the clean fails the final assertion.
            Application.ThreadException += onError;
            MainForm form = OpenMainForm();
            ScanUC scan = Ui.Field<ScanUC>(form, "scanUC1");
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabScan"));
            DataView results = Ui.Field<DataView>(scan, "m_ScanResultView");
            Control start = Ui.Field<Control>(scan, "btnStartScan"), clean = Ui.Field<Control>(scan, "btnClean");
            int finished = 0;
            scan.FinishScan += delegate { finished++; };
            try
            {
                // Stop, answered Yes: the scan ends without a result and the tab can scan again.
                scan.btnStartScan_Click(null, null);
                using (new Dialogs(DialogResult.Yes))
                    Ui.Click(Ui.Field<Control>(scan, "btnStop"));
                // After a Yes, the tab must leave its scanning state: the scan flag is cleared,
                // the start button is back and the overview tab is enabled again.
                WaitFor(() => !CMM.IsBeingScan && start.Visible && Ui.Field<TabButtonAdv>(form, "tabOerview").Enabled);
                Assert.Empty(results);
                Assert.True(Ui.Field<Control>(scan, "scanItem1").Enabled);

                // Stop, answered No: the scan goes on and finds every invalid value.
                scan.btnStartScan_Click(null, null);
                using (new Dialogs(DialogResult.No))
                    Ui.Click(Ui.Field<Control>(scan, "btnStop"));
                // Answered No, the scan goes on to the end. finished has to be exactly 1, because
                // the scan stopped earlier raised no FinishScan.
                WaitFor(() => finished == 1 && !CMM.IsBeingScan && clean.Visible);
                // Rows are counted by name prefix, because other invalid entries on the host can
                // appear in the results as well.
                Assert.Equal(20000, results.Cast<DataRowView>().Count(r => ((string)r["FileName"]).StartsWith("CalnorenMany")));
                Assert.Equal(results.Count.ToString(), Ui.Field<Control>(scan, "labTotalErrors").Text);
                Assert.False(Ui.Field<Control>(scan, "panScanning").Visible);

                // A registered clean of them all, from the clean form's worker thread.
                CMM.RegisterUser = true;
                scan.AutoCleanErrors = true;
                // CheckForIllegalCrossThreadCalls, set in OpenMainForm, turns any control update
                // from the clean's worker thread into an exception, and onError counts it.
                Ui.Call(scan, "btnClean_Click", null, EventArgs.Empty);
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(Run))
                    Assert.DoesNotContain(run.GetValueNames(), n => n.StartsWith("CalnorenMany"));
                Assert.Equal("0", Ui.Field<Control>(scan, "labTotalErrors").Text);
                // DoEvents delivers any exception queued for the UI thread before thrown is
                // checked.
                Application.DoEvents();
                Assert.Equal(0, thrown);
            }
            finally
            {
                CMM.RegisterUser = false;
                Application.ThreadException -= onError;
                // The values are deleted with throwOnMissingValue false, so nothing is left behind
                // whether the clean already removed them or the test failed before it.
                using (RegistryKey run = Registry.CurrentUser.CreateSubKey(Run))
                {
                    for (int i = 0; i < 20000; i++)
                        run.DeleteValue("CalnorenMany" + i, false);
                }
            }
            form.Dispose();
        }

        [Fact]
        public void TheDetailViewFiltersBySectionUnticksRowsAndOpensTheEditorAtTheKey()
        {
            MainForm form = OpenMainForm();
            DataView results = ScanThroughTheTab(form);
            int total = results.Count;
            // The detail form is built over the same DataView, so a filter set in it changes
            // results, as the next count shows.
            ScanResultForm detail = new ScanResultForm(results);
            detail.Show();
            Application.DoEvents();

            ListView sections = Ui.Field<ListView>(detail, "lstScanItem");
            // There is one list item per scanner section, plus a first item for all results, whose
            // text is the group label, " : " and the total.
            Assert.Equal(1 + CMM.GetScannerSectionType.Length, sections.Items.Count);
            Assert.False(string.IsNullOrEmpty(Language.GetStringScanUC("ListViewItemGroupDownloadkey")));
            Assert.Equal(Language.GetStringScanUC("ListViewItemGroupDownloadkey") + " : " + total, sections.Items[0].Text);
            ListViewItem startup = sections.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith(Language.GetStringScanUC("ListViewItemStartupFiles")));
            int inSection = results.Cast<DataRowView>().Count(r => (string)r["SectionName"] == "StartupFiles");
            Assert.EndsWith(" : " + inSection, startup.Text);
            Assert.True(Ui.Field<ScanResultItem>(detail, "scanResultItem7").Visible);

            // Selecting the startup item filters the shared view to that section, so results.Count
            // drops to inSection and the seventh result item is hidden.
            startup.Focused = true;
            startup.Selected = true;
            Application.DoEvents();
            Assert.Equal(inSection, results.Count);
            ScanResultItem first = Ui.Field<ScanResultItem>(detail, "scanResultItem1");
            Assert.Equal((string)first.GetDataRowView["RegPath"], first.KeyText);
            Assert.False(Ui.Field<ScanResultItem>(detail, "scanResultItem7").Visible);

            first.Checked = false;
            // Unticking an item writes through to the Selected column of its row.
            Assert.False((bool)first.GetDataRowView["Selected"]);

            Ui.Call(first, "OnDoubleClick", EventArgs.Empty);
            // A double click stores the key, prefixed with Computer\, as regedit's LastKey value.
            Assert.Equal(@"Computer\" + first.KeyText, Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit", "LastKey", null));
            detail.Dispose();
            form.Dispose();
        }
    }
}
