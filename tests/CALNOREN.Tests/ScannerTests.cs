/*
 * Tests the Scanner from RegScanner directly, without any form. Seed writes an invalid entry for
 * each scanner section, plus a valid one where the section can tell the difference. Scan runs the
 * chosen sections and collects every InvalidKey report as a row of section, path, base key, subkey
 * and value name. The tests check that the reports match the seeded entries, that a scan can run
 * without a progress handler and can be stopped, and that StartFixProblem writes a .reg backup and
 * deletes the reported entries, which StartRestore puts back. The UI tests in ScanTabTests and
 * OverviewTests also call Seed, so these are the entries they scan and clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using RegScanner;
using Xunit;

namespace CALNOREN.Tests
{
    public class ScannerTests
    {
        private const string Clsid = @"CLSID\{0C0A1E5E-0000-4000-8000-00000000BAD1}";
        private const string GoodClsid = @"CLSID\{0C0A1E5E-0000-4000-8000-00000000600D}";
        private const string Run = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string SharedDlls = @"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs";
        private const string AppPaths = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";

        /// <summary>One invalid and, where the section can tell, one valid entry per section.</summary>
        internal static void Seed()
        {
            RegistryKey hklm = Registry.LocalMachine, hkcu = Registry.CurrentUser, hkcr = Registry.ClassesRoot;
            // A clean in an earlier test may have removed these through another path: start afresh.
            Reg.Remove(hkcu, @"AppEvents\Schemes\Apps\CalnorenApp");
            Reg.Remove(hkcu, @"Software\CalnorenEmpty");
            // In SharedDLLs the value names are file paths: one under Reg.Missing and one,
            // /bin/sh, that must not be reported.
            Reg.Set(hklm, SharedDlls, Reg.Missing + ".dll", 1);
            Reg.Set(hklm, SharedDlls, "/bin/sh", 1);
            // The bad command has arguments after a missing file and the good one quotes an
            // existing path, so the scanner has to separate the path from the arguments in both
            // forms.
            Reg.Set(hkcu, Run, "CalnorenBad", Reg.Missing + ".exe -silent");
            Reg.Set(hkcu, Run, "CalnorenGood", "\"/bin/sh\" -c true");
            Reg.Set(hklm, @"SYSTEM\CurrentControlSet\Control\SystemResources\Drivers", "CalnorenDrv", Reg.Missing + ".sys");
            // A sound event keeps its file path in the default value, which is written with an
            // empty name.
            Reg.Set(hkcu, @"AppEvents\Schemes\Apps\CalnorenApp\Beep\.Current", "", Reg.Missing + ".wav");
            Reg.Set(hklm, AppPaths + "calnorenbad.exe", "", Reg.Missing + ".exe");
            Reg.Set(hklm, AppPaths + "calnorengood.exe", "", "/bin/sh");
            Reg.Set(hkcr, Clsid + @"\InprocServer32", "", Reg.Missing + ".dll");
            Reg.Set(hkcr, GoodClsid + @"\InprocServer32", "", "/bin/sh");
            // CalnorenEmpty has no values or subkeys and must be reported as empty. CalnorenFull
            // holds one value and must not be.
            Reg.Key(hkcu, @"Software\CalnorenEmpty").Close();
            Reg.Set(hkcu, @"Software\CalnorenFull", "Name", "value");
            Reg.Key(hkcu, @"SOFTWARE\Microsoft\GDIplus\AppSettings\CalnorenSettings").Close();
            // The RecentDocs value is binary: the name in UTF-16 followed by a null character.
            Reg.Set(hkcu, @"Software\Microsoft\Windows\CurrentVersion\Explorer\RecentDocs", "calnoren.txt", Encoding.Unicode.GetBytes("calnoren.txt\0"));
            Reg.Set(hkcu, @"Software\Microsoft\Windows\CurrentVersion\Explorer\WordWheelQuery", "CalnorenQuery", "text");
            // .calnorenbad has no default value, .calnorenorphan names a file type that has no
            // key, and .calnorenshellnew, whose default is empty, must be kept because of its
            // ShellNew subkey.
            Reg.Key(hkcr, ".calnorenbad").Close();
            Reg.Set(hkcr, ".calnorengood", "", "txtfile");
            // The bad uninstall entry points to a missing install folder, while the good one has
            // an existing folder and command. The user-hive entry, which has only a name, must not
            // be reported.
            Reg.Set(hklm, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CalnorenBadApp", "DisplayName", "Bad");
            Reg.Set(hklm, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CalnorenBadApp", "InstallLocation", Reg.Missing);
            Reg.Set(hklm, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CalnorenGoodApp", "DisplayName", "Good");
            Reg.Set(hklm, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CalnorenGoodApp", "InstallLocation", "/bin");
            Reg.Set(hklm, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CalnorenGoodApp", "UninstallString", "\"/bin/sh\" -c true");
            Reg.Set(hkcu, @"Software\Microsoft\Windows\CurrentVersion\Uninstall\CalnorenUserApp", "DisplayName", "User");
            Reg.Set(hkcr, @"*\shellex\ContextMenuHandlers", "CalnorenMenu", Reg.Missing + ".dll");
            Reg.Key(hkcr, "txtfile").Close();
            Reg.Set(hkcr, ".calnorenorphan", "", "calnorennotype");
            Reg.Set(hkcr, ".calnorenshellnew", "", "");
            Reg.Set(hkcr, @".calnorenshellnew\ShellNew", "Command", "calnoren-new");
            Reg.Set(hklm, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", "Calnoren (TrueType)", "calnoren-missing.ttf");
            // The TypeLib reference sits under the bad CLSID and is written through HKLM
            // SOFTWARE\Classes; InvalidTypeLib must report it.
            Reg.Set(hklm, @"SOFTWARE\Classes\" + Clsid + @"\Typelib", "", "{0C0A1E5E-0000-4000-8000-0000000000FF}");
        }

        internal static List<string[]> Scan(params Scanner.ScannerSectionType[] sections)
        {
            List<string[]> found = new List<string[]>();
            Scanner scanner = new Scanner();
            scanner.StartScanPath += delegate (int total) { };
            scanner.InvalidKey += delegate (Scanner s, string problem, string regPath, string baseKey, string subKey, string valueName)
            {
                // Each row is tagged with the scanner's current section at the moment of the
                // report.
                found.Add(new[] { s.ScannerSectionTypeCur.ToString(), regPath, baseKey, subKey, valueName });
            };
            foreach (Scanner.ScannerSectionType section in sections)
            {
                // Start with a section argument has finished by the time it returns, because the
                // rows are read right after this loop.
                scanner.Start(section, null);
            }
            return found;
        }

        private static bool Has(List<string[]> found, string section, string pathEnd, string valueName)
        {
            // Paths are matched by their ending, ignoring case. A null valueName matches any
            // value.
            return found.Any(f => f[0] == section && f[1].EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase)
                && (valueName == null || f[4] == valueName));
        }

        [Fact]
        public void ScanFindsTheInvalidEntriesOfEverySectionAndNotTheValidOnes()
        {
            Seed();
            // Every section from CMM.GetScannerSectionType runs on one scanner, one after another.
            List<string[]> found = Scan(CMM.GetScannerSectionType);

            Assert.True(Has(found, "SharedDLLs", "SharedDLLs", Reg.Missing + ".dll"));
            Assert.False(Has(found, "SharedDLLs", "SharedDLLs", "/bin/sh"));
            Assert.True(Has(found, "StartupFiles", @"CurrentVersion\Run", "CalnorenBad"));
            Assert.False(Has(found, "StartupFiles", @"CurrentVersion\Run", "CalnorenGood"));
            Assert.True(Has(found, "SystemDrivers", "Drivers", "CalnorenDrv"));
            Assert.True(Has(found, "SoundEvents", @"CalnorenApp\Beep\.Current", null));
            Assert.True(Has(found, "ApplicationPaths", "calnorenbad.exe", null));
            Assert.False(Has(found, "ApplicationPaths", "calnorengood.exe", null));
            Assert.True(Has(found, "ActivexComObjects", Clsid, null));
            Assert.False(Has(found, "ActivexComObjects", GoodClsid, null));
            Assert.True(Has(found, "EmptyRegistryKey", @"Software\CalnorenEmpty", null));
            Assert.False(Has(found, "EmptyRegistryKey", @"Software\CalnorenFull", null));
            Assert.True(Has(found, "ApplicationSettings", @"AppSettings\CalnorenSettings", null));
            Assert.True(Has(found, "HistoryList", "RecentDocs", "calnoren.txt"));
            Assert.True(Has(found, "UserTraces", "WordWheelQuery", "CalnorenQuery"));
            Assert.True(Has(found, "StartupFiles", "ContextMenuHandlers", "CalnorenMenu"));
            Assert.True(Has(found, "FilesTypes", ".calnorenbad", null));
            Assert.False(Has(found, "FilesTypes", ".calnorengood", null));
            Assert.True(Has(found, "FilesTypes", ".calnorenorphan", null));
            Assert.False(Has(found, "FilesTypes", ".calnorenshellnew", null));
            Assert.True(Has(found, "ApplicationInfo", "CalnorenBadApp", null));
            Assert.False(Has(found, "ApplicationInfo", "CalnorenGoodApp", null));
            Assert.False(Has(found, "ApplicationInfo", "CalnorenUserApp", null));
            Assert.True(Has(found, "WindowsFonts", "Fonts", "Calnoren (TrueType)"));
            Assert.True(Has(found, "InvalidTypeLib", Clsid + @"\Typelib", null));
            // Every entry carries its base key and subkey for the clean step.
            Assert.All(found, f => Assert.Equal(f[1], f[3].Length == 0 ? f[2] : f[2] + @"\" + f[3]));
        }

        [Fact]
        public void AScanNeedsNoProgressListenerAndStopEndsABackgroundScanWithAnError()
        {
            Seed();
            List<string> found = new List<string>();
            Scanner scanner = new Scanner();
            scanner.InvalidKey += delegate (Scanner s, string problem, string regPath, string baseKey, string subKey, string valueName)
            {
                found.Add(s.ScannerSectionTypeCur + ":" + valueName);
            };
            // No StartScanPath handler is attached here, unlike in Scan.
            scanner.Start(Scanner.ScannerSectionType.StartupFiles, null);
            Assert.Contains("StartupFiles:CalnorenBad", found);

            // Start() scans on a background thread; a Stop as the startup section begins ends it.
            found.Clear();
            // Both section flags are set for the parameterless Start, and the assertions expect
            // SharedDLLs to begin before StartupFiles.
            scanner.EnSharedDll = scanner.EnStartupFiles = true;
            scanner.StartNewSection += delegate (string section)
            {
                found.Add(section);
                if (section == "StartupFiles")
                    scanner.Stop();
            };
            Scanner.ScannerState state = Scanner.ScannerState.None;
            using (System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false))
            {
                // A wait handle lets this thread block for up to 60 seconds without pumping
                // messages, because FinishedScan carries the end state.
                scanner.FinishedScan += delegate (Scanner s, Scanner.ScannerState end) { state = end; done.Set(); };
                scanner.Start();
                Assert.True(done.WaitOne(60000));
            }
            // A stopped scan ends in the Error state, and the StartupFiles section reports
            // nothing.
            Assert.Equal(Scanner.ScannerState.Error, state);
            Assert.Contains("SharedDLLs", found);
            Assert.DoesNotContain(found, f => f.EndsWith(":CalnorenBad"));
        }

        [Fact]
        public void FixProblemBacksUpAndDeletesTheEntriesAndRestorePutsThemBack()
        {
            Seed();
            List<string[]> found = Scan(Scanner.ScannerSectionType.StartupFiles, Scanner.ScannerSectionType.EmptyRegistryKey);
            BadRegistryKey bad = new BadRegistryKey();
            // Only reports whose path or value name contains Calnoren are fixed, so the host's
            // other entries stay untouched.
            foreach (string[] f in found.Where(f => f[1].IndexOf("Calnoren", StringComparison.OrdinalIgnoreCase) >= 0 || f[4].StartsWith("Calnoren")))
            {
                bad.Add(f[0], f[1], f[2], f[3], f[4]);
            }
            string file = Path.Combine(Reg.TempDir(), "fix.reg");

            // StartFixProblem writes the .reg file and deletes the listed entries. CalnorenGood
            // was never reported, so it stays.
            Assert.True(new Scanner().StartFixProblem(new List<BadRegistryKey> { bad }, file));
            Assert.True(File.Exists(file));
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(Run))
            {
                Assert.Null(run.GetValue("CalnorenBad"));
                Assert.NotNull(run.GetValue("CalnorenGood"));
            }
            Assert.False(Reg.Exists(Registry.CurrentUser, @"Software\CalnorenEmpty"));

            // Restoring from the file brings back the value with its exact data, and the deleted
            // empty key as well.
            Assert.True(new Scanner().StartRestore(file));
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(Run))
                Assert.Equal(Reg.Missing + ".exe -silent", run.GetValue("CalnorenBad"));
            Assert.True(Reg.Exists(Registry.CurrentUser, @"Software\CalnorenEmpty"));
        }
    }
}
