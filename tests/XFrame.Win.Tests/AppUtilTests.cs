/*
 * Tests the static AppUtil helpers and the SysMenu reader, one xUnit fact each. They cover a
 * run-once mark kept by name, per-thread session values, starting programs, folders and URLs,
 * finding processes, version strings and reading menu attributes from an XML element. The run-once
 * marks use GUID-based names, so no fact sees a mark left by another fact or an earlier run. The
 * logging check counts ERROR lines before and after its call, so entries already in the shared log
 * don't change the result.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Xml;
using XFrame.Win.Forms;
using XFrame.Win.Util;
using Xunit;

namespace XFrame.Win.Tests
{
    public class AppUtilTests
    {
        [Fact]
        public void IsExecuted_SecondCallSaysYes_ClearExecuteMarkReleasesIt()
        {
            // The first IsExecuted call on a new name returns false and sets the mark; a repeat
            // call on the same name then returns true.
            string twice = "xframe-test-" + Guid.NewGuid();
            Assert.False(AppUtil.IsExecuted(twice, false));
            Assert.True(AppUtil.IsExecuted(twice, false));

            string cleared = "xframe-test-" + Guid.NewGuid();
            Assert.False(AppUtil.IsExecuted(cleared, false));
            // ClearExecuteMark returns true for a mark this thread set, and afterwards the name
            // reads as unmarked again (false).
            Assert.True(AppUtil.ClearExecuteMark(cleared));
            Assert.False(AppUtil.IsExecuted(cleared, false));

            // Another holder: the mark found, not owned, is not released.
            bool found = false;
            Exception error = null;
            // The mark on cleared is set again and still held by the test thread, so the worker
            // sees it (true). Its ClearExecuteMark on a mark it did not set must complete without
            // throwing. Any exception is stored in error so it can be asserted on the test thread.
            Thread other = new Thread(() =>
            {
                try
                {
                    found = AppUtil.IsExecuted(cleared, false);
                    AppUtil.ClearExecuteMark(cleared);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            other.Start();
            // Join before asserting so that found and error have been written by the worker.
            other.Join();
            Assert.True(found);
            Assert.Null(error);
        }

        [Fact]
        public void Session_BelongsToTheThread()
        {
            // The value is set on the test thread only; a fresh thread reading the same key gets
            // null, so session values are kept per thread.
            AppUtil.SetSession("user", "tom");
            // The "unset" starting value tells a lambda that never ran apart from one where
            // GetSession really returned null.
            object other = "unset";
            Thread thread = new Thread(() => other = AppUtil.GetSession("user"));
            thread.Start();
            thread.Join();
            Assert.Equal("tom", AppUtil.GetSession("user"));
            Assert.Null(other);
        }

        [Fact]
        public void Execute_MissingProgramIsLoggedAndFalse_RealOnesTrue()
        {
            // Counting ERROR lines first lets the check expect exactly one more after the failed
            // launch, whatever the log already held.
            int errors = TestUtil.ReadLog().Split('\n').Count(l => l.Contains(" ERROR "));
            Assert.False(AppUtil.Execute("no-such-program-xframe"));
            Assert.Equal(errors + 1, TestUtil.ReadLog().Split('\n').Count(l => l.Contains(" ERROR ")));

            // These calls start real programs, open a folder and open a browser; each fact passes
            // only if the call reports success.
            Assert.True(AppUtil.Execute("notepad.exe", TestUtil.AppFolder + "Config/Menu.config", true));
            Assert.True(AppUtil.OpenFolder(TestUtil.AppFolder));
            Assert.True(AppUtil.Browse("http://localhost/"));
        }

        [Fact]
        public void Processes_AndVersion()
        {
            Process self = Process.GetCurrentProcess();
            // The current process must be among those found under its own process name.
            Assert.Contains(AppUtil.FindProcesses(self.ProcessName), p => p.Id == self.Id);
            Assert.True(AppUtil.HasProcess(self.ProcessName));
            Assert.False(AppUtil.HasProcess("no-such-process-xframe"));

            Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", AppUtil.ProductVersion);
            Assert.Equal(AppUtil.ProductVersion.Split('.')[0], AppUtil.MajorVersion);
        }

        [Fact]
        public void SysMenu_ReadsAttributes_IdChangesWithTheParameter()
        {
            XmlDocument doc = new XmlDocument();
            // Element a sets every attribute, with closebox='Y' read as true. Element b leaves out
            // form, code, mode and closebox, which shows the defaults: CloseBox false and an empty
            // Mode.
            doc.LoadXml("<m><a name='N' form='F' assembly='A' class='C' code='X' mode='Dialog' closebox='Y' parameter='p1'/><b name='N' assembly='A' class='C' parameter='p2'/></m>");
            SysMenu a = new SysMenu(doc.DocumentElement.ChildNodes[0]);
            SysMenu b = new SysMenu(doc.DocumentElement.ChildNodes[1]);

            Assert.Equal(new[] { "N", "F", "A", "C", "X", "Dialog", "p1" }, new[] { a.Name, a.Form, a.Assembly, a.Class, a.Code, a.Mode, a.Parameter });
            Assert.True(a.CloseBox);
            Assert.False(b.CloseBox);
            Assert.Equal("", b.Mode);
            // ID is 32 lowercase hex characters. It differs while only the parameters differ and
            // matches once b.Parameter is "p1", even though form, code, mode and closebox still
            // differ, so those attributes do not affect it.
            Assert.Matches("^[0-9a-f]{32}$", a.ID);
            Assert.NotEqual(a.ID, b.ID);
            b.Parameter = "p1";
            Assert.Equal(a.ID, b.ID);
        }
    }
}
