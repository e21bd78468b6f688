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
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        internal static MainForm OpenMainForm()
        {
            Ui.StartProgram();
            TaskTrayApplicationContext context = new TaskTrayApplicationContext(new[] { "start" });
            Application.DoEvents();
            return Ui.Field<MainForm>(context, "m_MainForm");
        }

        [Fact]
        public void ScanFindsTheSeededEntriesAndARegisteredCleanBacksThemUpAndRemovesThem()
        {
            ScannerTests.Seed();
            MainForm form = OpenMainForm();
            ScanUC scan = Ui.Field<ScanUC>(form, "scanUC1");
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabScan"));
            bool finished = false;
            scan.FinishScan += delegate { finished = true; };

            scan.btnStartScan_Click(null, null);
            WaitFor(() => finished && !CMM.IsBeingScan);
            Application.DoEvents();

            DataView results = Ui.Field<DataView>(scan, "m_ScanResultView");
            Assert.Contains(results.Cast<DataRowView>(), r => (string)r["SectionName"] == "StartupFiles" && (string)r["FileName"] == "CalnorenBad");
            Assert.DoesNotContain(results.Cast<DataRowView>(), r => (string)r["FileName"] == "CalnorenGood");
            Assert.Equal(results.Count.ToString(), Ui.Field<Control>(scan, "labTotalErrors").Text);
            Assert.Equal(results.Count.ToString(), CMM.ReadOptionUser("RegistryScan", "ScanRegErrorNum"));

            // Untick one entry: the clean leaves it.
            DataRowView kept = results.Cast<DataRowView>().First(r => (string)r["SectionName"] == "EmptyRegistryKey" && ((string)r["RegPath"]).EndsWith("calnorenempty"));
            kept["Selected"] = false;
            kept.EndEdit();
            int ticked = results.Cast<DataRowView>().Count(r => (bool)r["Selected"]);
            string[] before = Directory.GetFiles(CMM.GetRegBackupPathInc);

            CMM.RegisterUser = true;
            try
            {
                scan.AutoCleanErrors = true;
                Ui.Call(scan, "btnClean_Click", null, EventArgs.Empty);
            }
            finally
            {
                CMM.RegisterUser = false;
            }

            Assert.Single(Directory.GetFiles(CMM.GetRegBackupPathInc).Except(before));
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Null(run.GetValue("CalnorenBad"));
            Assert.True(Reg.Exists(Registry.CurrentUser, @"Software\CalnorenEmpty"));
            Assert.Equal(ticked.ToString(), CMM.ReadOptionUser("RegistryClean", "CleanRegNum"));
            form.Dispose();
        }
    }
}
