/*
 * Tests the main form's optimisation tab and the SysOptimizate class behind it. OpenTab switches
 * to the tab and waits for its list to load. Run clicks Optimize or Restore as a registered user
 * and waits until the Optimize button is enabled again. The tests seed values under
 * HKEY_CURRENT_USER\Control Panel\Desktop, then check the values written, the state column of each
 * item, the label counting pending items and the saved time of the last optimisation. The last
 * test calls SysOptimizate directly, without the form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CALNOREN.Tests
{
    public class OptimizeTabTests
    {
        private const string Desktop = @"Control Panel\Desktop";

        private static OptimizUC OpenTab(out MainForm form)
        {
            form = ScanTabTests.OpenMainForm();
            OptimizUC optimize = Ui.Field<OptimizUC>(form, "optimizUC1");
            Ui.Click(Ui.Field<TabButtonAdv>(form, "tabOptimiz"));
            // The tab loads its items on its start timer, half a second after it is made.
            ScanTabTests.WaitFor(() => Items(optimize).Length > 0 && Items(optimize).All(i => i.SubItems.Count == 2));
            return optimize;
        }

        private static ListViewItem[] Items(OptimizUC optimize)
        {
            return Ui.Field<ListView>(optimize, "lvOptimizationList").Items.Cast<ListViewItem>().ToArray();
        }

        private static string State(OptimizUC optimize, string tag)
        {
            // Single throws when no item or several items carry the tag; the result is the state
            // column text.
            return Items(optimize).Single(i => (string)i.Tag == tag).SubItems[1].Text;
        }

        /// <summary>Optimize or Restore, run as the registered user of a test, to its end.</summary>
        private static void Run(OptimizUC optimize, string button)
        {
            CMM.RegisterUser = true;
            try
            {
                Ui.Click(Ui.Field<Control>(optimize, button));
                // The Optimize button coming back on marks the end of a run for both buttons;
                // RegisterUser is reset in finally so later tests stay unregistered.
                ScanTabTests.WaitFor(() => Ui.Field<Control>(optimize, "btnOptimize").Enabled);
            }
            finally
            {
                CMM.RegisterUser = false;
            }
        }

        [Fact]
        public void TheTabLoadsEveryItemWithItsStateAndTicksThePendingOnes()
        {
            // Stored as an integer 2, so ClearTypeFont already reads as optimised and is left
            // unticked.
            Reg.Set(Registry.CurrentUser, Desktop, "FontSmoothingType", 2);
            // The string "5000" is not the optimised value, so OptimAppHangTime is pending.
            Reg.Set(Registry.CurrentUser, Desktop, "HungAppTimeout", "5000");
            MainForm form;
            OptimizUC optimize = OpenTab(out form);

            ListViewItem[] items = Items(optimize);
            Assert.Equal(27, items.Length);
            Assert.All(items, i => Assert.Equal(2, i.SubItems.Count));
            Assert.Equal(Language.GetStringOptimizUC("optimized"), State(optimize, "ClearTypeFont"));
            Assert.Equal(Language.GetStringOptimizUC("unOptimized"), State(optimize, "OptimAppHangTime"));
            Assert.False(items.Single(i => (string)i.Tag == "ClearTypeFont").Checked);
            // The label shows the number of ticked items as text.
            Assert.Equal(items.Count(i => i.Checked).ToString(), Ui.Field<Control>(optimize, "labTotalItems").Text);

            // Restore of the items still pending leaves them pending, and the count as it was.
            string pending = Ui.Field<Control>(optimize, "labTotalItems").Text;
            Run(optimize, "btnRestore");
            Assert.Equal(pending, Ui.Field<Control>(optimize, "labTotalItems").Text);
            form.Dispose();
        }

        [Fact]
        public void ARegisteredOptimizeAppliesEveryTickedItemAndRestorePutsTheDefaultsBack()
        {
            string temp = Path.GetTempPath();
            Directory.CreateDirectory(Path.Combine(temp, "calnoren-junk"));
            File.WriteAllText(Path.Combine(temp, "calnoren-junk", "a.tmp"), "junk");
            Reg.Set(Registry.CurrentUser, Desktop, "HungAppTimeout", "5000");
            MainForm form;
            OptimizUC optimize = OpenTab(out form);

            // Unregistered, Optimize shows the registration form and changes nothing.
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
                Ui.Click(Ui.Field<Control>(optimize, "btnOptimize"));
            // Still "5000", because the unregistered click changes nothing.
            Assert.Equal("5000", Registry.GetValue(@"HKEY_CURRENT_USER\" + Desktop, "HungAppTimeout", null));

            Run(optimize, "btnOptimize");
            // After the run the timeout is the string "1000", and FontSmoothingType stays the
            // integer 2.
            Assert.Equal("1000", Registry.GetValue(@"HKEY_CURRENT_USER\" + Desktop, "HungAppTimeout", null));
            Assert.Equal(2, Registry.GetValue(@"HKEY_CURRENT_USER\" + Desktop, "FontSmoothingType", null));
            // The whole temp folder is expected to be empty, not just the junk folder made above.
            Assert.Empty(Directory.GetFileSystemEntries(temp));
            Assert.All(Items(optimize), i => Assert.Equal(Language.GetStringOptimizUC("optimized"), i.SubItems[1].Text));
            Assert.Equal("0", Ui.Field<Control>(optimize, "labTotalItems").Text);
            Assert.Equal(optimize.m_LastOptimizeTime, CMM.ReadOptionUser("SystemOptimize", "LastSysOptimizeTime"));
            form.Dispose();

            // Reloaded, every item reads as optimised; Restore undoes the ticked ones.
            optimize = OpenTab(out form);
            // After a reload every item reads as optimised, so none of them is ticked.
            Assert.All(Items(optimize), i => Assert.False(i.Checked));
            foreach (ListViewItem item in Items(optimize).Where(i => new[] { "OptimAppHangTime", "CleanTemp" }.Contains((string)i.Tag)))
                item.Checked = true;
            Run(optimize, "btnRestore");
            Assert.Equal("5000", Registry.GetValue(@"HKEY_CURRENT_USER\" + Desktop, "HungAppTimeout", null));
            Assert.Equal(Language.GetStringOptimizUC("unOptimized"), State(optimize, "OptimAppHangTime"));
            // CleanTemp reads as failed after Restore, in line with CleanTemp(false) returning
            // false in the last test.
            Assert.Equal(Language.GetStringOptimizUC("fail"), State(optimize, "CleanTemp"));
            Assert.Equal(Language.GetStringOptimizUC("optimized"), State(optimize, "ClearTypeFont"));
            form.Dispose();
        }

        [Fact]
        public void ASettingCountsAsAppliedOnlyWithItsKindAndValue()
        {
            SysOptimizate optimizer = new SysOptimizate();
            Reg.Remove(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced");
            // Missing key: not applied. The string "100" has the wrong kind and the DWORD 400 has
            // the wrong value, so both still read false; only after OptimShowTask(true) writes its
            // own setting does the check read true.
            Assert.False(optimizer.getOptimShowTask());
            Reg.Set(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ExtendedUIHoverTime", "100");
            Assert.False(optimizer.getOptimShowTask());
            Reg.Set(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ExtendedUIHoverTime", 400);
            Assert.False(optimizer.getOptimShowTask());
            Assert.True(optimizer.OptimShowTask(true));
            Assert.True(optimizer.getOptimShowTask());
            Assert.False(optimizer.CleanTemp(false));
        }
    }
}
