/*
 * Drives the scheduler and its task center without waiting for real time. The first test makes a
 * scan and a backup due, ticks the singleton's private timer handler, waits for the workers, then
 * reopens the main form to show that the saved run times leave nothing due. The second test runs a
 * new center's scan synchronously and checks what it removes, backs up and reports.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace CALNOREN.Tests
{
    public class SchedulerTests
    {
        /// <summary>One minute of the scheduler, through its own timer handler.</summary>
        private static void Tick()
        {
            // A null sender and null event args are passed, because the handler is reached by
            // reflection rather than by a real timer.
            object plan = Ui.Field<object>(TaskPlanCenter.GetTaskPlanCenter, "m_TaskPlan");
            Ui.Call(plan, "m_CenterTimer_Elapsed", null, null);
        }

        [Fact]
        public void ADueScheduleScansCleansAndBacksUpThroughMainFormAndARecentRunWaits()
        {
            ScannerTests.Seed();
            Reg.Set(Registry.Users, @"S-1-5-21-0\Software\CalnorenSchedule", "Blob", new byte[600]);
            Ui.StartProgram();
            Paras.AutoCleanTime = 1440;
            Paras.AutoBackupTime = 4320;
            // Empty last-run times make both tasks due on the next tick.
            CMM.WriteOptionUser("RegistryScan", "LastRegScanTime", "");
            CMM.WriteOptionUser("RegistryBackup", "LastRegBackupTime", "");
            string[] before = Directory.GetFiles(CMM.GetRegBackupPathAll);
            MainForm form = ScanTabTests.OpenMainForm();
            List<TaskPlanCenter.TaskType> fired = new List<TaskPlanCenter.TaskType>();
            TaskPlanCenter.GetTaskPlanCenter.DoTask += fired.Add;

            Tick();
            // While the user is unregistered, a due schedule fires nothing.
            Assert.Empty(fired);

            CMM.RegisterUser = true;
            try
            {
                Tick();
                // Once registered, a single tick fires the scan before the backup, in that order.
                Assert.Equal(new[] { TaskPlanCenter.TaskType.RegScan, TaskPlanCenter.TaskType.RegBackup }, fired.ToArray());
                // The wait is for what is asserted: the clean's effect (the invalid Run entry
                // gone) and the two saved times, which callbacks queued by the workers write.
                ScanTabTests.WaitFor(() => Directory.GetFiles(CMM.GetRegBackupPathAll).Length > before.Length
                    && Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "CalnorenBad", null) == null
                    && !CMM.IsBeingScan && !CMM.IsBeingClean && !CMM.IsBeingBackup
                    && CMM.ReadOptionUser("RegistryScan", "LastRegScanTime") != ""
                    && CMM.ReadOptionUser("RegistryBackup", "LastRegBackupTime") != "");
                // Disposing and reopening the form stands for a program restart.
                form.Dispose();

                // After a restart the scheduler counts from the runs just saved: nothing is due.
                form = ScanTabTests.OpenMainForm();
                fired.Clear();
                TaskPlanCenter.GetTaskPlanCenter.DoTask += fired.Add;
                Tick();
                Assert.Empty(fired);
            }
            finally
            {
                // This runs even when an assertion fails, so later tests start unregistered and
                // with both intervals set back to -1.
                CMM.RegisterUser = false;
                Paras.AutoCleanTime = Paras.AutoBackupTime = -1;
            }
            form.Dispose();
        }

        [Fact]
        public void TheCentersOwnScanCleansWhatItFindsWithABackupAndReportsTheCount()
        {
            ScannerTests.Seed();
            Ui.StartProgram();
            string[] before = Directory.GetFiles(CMM.GetRegBackupPathInc);
            // This is a new instance, not the singleton that the first test ticks.
            TaskPlanCenter center = new TaskPlanCenter();
            int reported = -1;
            center.FinishScan += delegate (string time, int errors) { reported = errors; };

            center.ScanRegistry();
            // ScanRegistry finishes its work before it returns, since FinishScan has already
            // reported a count at this point.
            Assert.True(reported > 0);
            Assert.Null(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "CalnorenBad", null));
            // Single requires exactly one new file, and deleting it keeps the backup folder's file
            // count unchanged for other tests.
            string backup = Directory.GetFiles(CMM.GetRegBackupPathInc).Except(before).Single();
            Assert.Contains("CalnorenBad", File.ReadAllText(backup));
            File.Delete(backup);
        }
    }
}
