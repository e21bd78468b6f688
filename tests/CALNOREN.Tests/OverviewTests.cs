/*
 * Tests the overview tab of the main form: its scan and backup figures, its buttons and its update
 * check, and also tests the package unpacker on its own. The first test writes scan and backup
 * history into the user options before the form opens, checks that the labels show it, and then
 * calls the finish-scan handler to show that the labels follow a new scan. The button test checks
 * that each button either switches the main form to a tab or opens a dialog, and that the dialog
 * the schedule button opens depends on CMM.RegisterUser. The update test runs a small HTTP server
 * on a background thread over the updateserver folder beside the test binaries, points Update.xml
 * at it, and then stops it to see the check fall back. Zip builds one-entry archives, with or
 * without a password, for the UnZipClass test.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CALNOREN.Tests
{
    public class OverviewTests
    {
        private static OverviewUC Overview(MainForm form)
        {
            return Ui.Field<OverviewUC>(form, "overviewUC1");
        }

        [Fact]
        public void TheFiguresShowWhatEarlierRunsSavedAndFollowANewScanAtOnce()
        {
            Ui.StartProgram();
            // The history is written before the form opens, so the labels can only show what the
            // form reads on load.
            CMM.WriteOptionUser("RegistryScan", "LastRegScanTime", "1/2/2026 10:00:00");
            CMM.WriteOptionUser("RegistryScan", "ScanRegErrorNum", "7");
            CMM.WriteOptionUser("RegistryBackup", "LastRegBackupTime", "1/3/2026 11:00:00");
            CMM.WriteOptionUser("RegistryBackup", "LastBackupType", "Full");
            MainForm form = ScanTabTests.OpenMainForm();
            LabelAdv scan = Ui.Field<LabelAdv>(Overview(form), "labAdvScan");
            Assert.Equal("1/2/2026 10:00:00", scan.LeftText);
            // The right-hand text is the localized RegScanHis format string filled with the stored
            // error count, 7 here.
            Assert.Equal(string.Format(Language.GetStringOverviewUC("RegScanHis"), 7), scan.RightText);
            Assert.Equal("1/3/2026 11:00:00", Ui.Field<LabelAdv>(Overview(form), "lblAdvBackup").LeftText);
            Assert.Equal("(Full)", Ui.Field<LabelAdv>(Overview(form), "lblAdvBackup").RightText);

            // The same label object read before is checked again after this call, so the figures
            // must change in place with no reopened form; the new count here is 3.
            Ui.Call(form, "scanUC1_FinishScan", "1/4/2026 12:00:00", 3);
            Assert.Equal("1/4/2026 12:00:00", scan.LeftText);
            Assert.Equal(string.Format(Language.GetStringOverviewUC("RegScanHis"), 3), scan.RightText);
            form.Dispose();

            // With an empty last-scan time, a newly opened form shows the FirstRunSystem text in
            // place of a time.
            CMM.WriteOptionUser("RegistryScan", "LastRegScanTime", "");
            form = ScanTabTests.OpenMainForm();
            Assert.Equal(Language.GetStringOverviewUC("FirstRunSystem"), Ui.Field<LabelAdv>(Overview(form), "labAdvScan").LeftText);
            form.Dispose();
        }

        [Fact]
        public void TheButtonsSwitchTabsScanStartsAScanAndTheRestOpenTheirDialogs()
        {
            ScannerTests.Seed();
            MainForm form = ScanTabTests.OpenMainForm();
            OverviewUC overview = Overview(form);
            bool finished = false;
            // The handler is subscribed before the click so the scan that the Scan button starts
            // can be awaited; the next buttons are clicked only once CMM.IsBeingScan has also
            // cleared.
            Ui.Field<ScanUC>(form, "scanUC1").FinishScan += delegate { finished = true; };
            Ui.Click(Ui.Field<Control>(overview, "btnScan"));
            Assert.True(Ui.Field<TabButtonAdv>(form, "tabScan").Checked);
            ScanTabTests.WaitFor(() => finished && !CMM.IsBeingScan);
            Ui.Click(Ui.Field<Control>(overview, "btnOptimize"));
            Assert.True(Ui.Field<TabButtonAdv>(form, "tabOptimiz").Checked);
            Ui.Click(Ui.Field<Control>(overview, "btnBackup"));
            Assert.True(Ui.Field<TabButtonAdv>(form, "tabBackup").Checked);

            // Inside this block every dialog is answered Cancel. While the user is unregistered,
            // both Schedule and Register lead to RegisterForm.
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
            {
                Ui.Click(Ui.Field<Control>(overview, "btnSchedule"));
                Ui.Click(Ui.Field<Control>(overview, "btnReg"));
                Assert.Equal(new[] { "RegisterForm", "RegisterForm" }, dialogs.Answered);
            }
            // The flag is shared by all tests, so the finally turns it off again even when the
            // assertion fails.
            CMM.RegisterUser = true;
            try
            {
                using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
                {
                    Ui.Click(Ui.Field<Control>(overview, "btnSchedule"));
                    // Once the user is registered, Schedule opens OptionForm instead of
                    // RegisterForm.
                    Assert.Equal(new[] { "OptionForm" }, dialogs.Answered);
                }
            }
            finally
            {
                CMM.RegisterUser = false;
            }
            form.Dispose();
        }

        /// <summary>Serves the update server stand-in (stubs/updateserver) on a free loopback port.</summary>
        private static HttpListener Serve(out string url)
        {
            // Binding to port 0 lets the operating system choose a free port. The probe is stopped
            // so that HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener server = new HttpListener();
            // An HttpListener prefix has to end with a slash.
            server.Prefixes.Add(url + "/");
            server.Start();
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updateserver");
            // Requests are served one at a time on a background thread, which does not keep the
            // test process alive.
            new Thread(delegate ()
            {
                while (server.IsListening)
                {
                    HttpListenerContext request;
                    // Stopping or closing the listener makes GetContext throw, and that ends the
                    // thread.
                    try { request = server.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    // The URL path is appended to the folder unchanged, so a request for /a/b.zip
                    // reads root + "/a/b.zip". Any file that is missing gets a 404 with an empty
                    // body.
                    string file = root + request.Request.Url.AbsolutePath;
                    request.Response.StatusCode = File.Exists(file) ? 200 : 404;
                    if (File.Exists(file))
                    {
                        byte[] body = File.ReadAllBytes(file);
                        request.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    request.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return server;
        }

        [Fact]
        public void CheckForUpdateUnzipsANewerPackageAndWithNoServerGoesBackToTheVersion()
        {
            // A fresh options file: the automatic check is off, and the link is usable after load.
            Ui.StartProgram();
            // Deleting the options file makes the program fall back to its defaults, so only the
            // click below starts a check.
            File.Delete(CMM.GetProductApplicationDataPath + CO.FOLDER_REG + "/options.ini");
            Assert.False(Paras.AutoCheckUpdate);
            string url;
            HttpListener server = Serve(out url);
            // Update.xml gives the check the server address and the version string V1.
            File.WriteAllText(CMM.GetAppUpdate + "Update.xml",
                "<Root><Update><Url>" + url + "</Url></Update><UpdatePackage><FxVersion>V1</FxVersion></UpdatePackage></Root>");
            Directory.CreateDirectory(CMM.GetAppUpdate + "Patch");
            // readme.txt is removed first so that its presence later shows the downloaded package
            // was unpacked into Patch.
            File.Delete(CMM.GetAppUpdate + "Patch/readme.txt");
            MainForm form = ScanTabTests.OpenMainForm();
            OverviewUC overview = Overview(form);
            Control button = Ui.Field<Control>(overview, "btnCheckUpdate");
            // The click waits until the form has enabled the button after loading.
            ScanTabTests.WaitFor(() => button.Enabled);

            using (Dialogs dialogs = new Dialogs(DialogResult.No))
            {
                Ui.Click(button);
                // The wait needs the message box to have been seen and the button to be enabled
                // again, which marks the end of the check.
                ScanTabTests.WaitFor(() => dialogs.Saw("MessageBoxForm") && button.Enabled);
            }
            Assert.True(File.Exists(CMM.GetAppUpdate + "Patch/readme.txt"));
            Assert.Equal(Language.GetStringOverviewUC("RestartToUpdate"), Ui.Field<Control>(overview, "labCheckUpdate").Text);

            // With the server stopped the check cannot connect. The button stays disabled while
            // the check runs, and the version panel shows again once it ends.
            server.Stop();
            Ui.Click(button);
            Assert.False(button.Enabled);
            ScanTabTests.WaitFor(() => button.Enabled);
            Assert.True(Ui.Field<Panel>(overview, "panVersionInfo").Visible);
            form.Dispose();
        }

        private static string Zip(string file, string entry, string password)
        {
            // Each archive holds one entry with the five ASCII bytes of "patch". A null password
            // writes that entry without encryption.
            byte[] text = Encoding.ASCII.GetBytes("patch");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(file)))
            {
                stream.Password = password;
                stream.PutNextEntry(new ZipEntry(entry));
                stream.Write(text, 0, text.Length);
            }
            return file;
        }

        [Fact]
        public void APackageUnpacksFilesWhoseFolderItDoesNotListAndAnUnreadableOneReportsFailure()
        {
            string dir = Reg.TempDir();
            // The archive lists only the file and no entry for its folder, so the unpacker has to
            // create out/sub itself before writing readme.txt.
            Assert.True(new UnZipClass().UnZip(Zip(Path.Combine(dir, "patch.zip"), "sub/readme.txt", null), Path.Combine(dir, "out")));
            Assert.Equal("patch", File.ReadAllText(Path.Combine(dir, "out", "sub", "readme.txt")));

            // Sealed with a password that is not the program's: nothing unpacks.
            Assert.False(new UnZipClass().UnZip(Zip(Path.Combine(dir, "sealed.zip"), "readme.txt", "another"), Path.Combine(dir, "out2")));
        }
    }
}
