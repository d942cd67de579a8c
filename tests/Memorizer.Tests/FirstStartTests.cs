/*
 * Checks what the program's first start leaves behind. No registry values are seeded, so the run
 * must show the first-start and trial messages and list the three default tests. It must also
 * write the registry values, the test and question files and the two small settings files checked
 * below.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Memorizer.Tests
{
    public class FirstStartTests
    {
        [Fact]
        public void FirstStartWritesTheDefaultsAndListsTheThreeTests()
        {
            ProgramRun run = new ProgramRun();
            string[] tests = null;
            // Reads the combo box while the main form is still open, and copies its items into an
            // array before Close disposes the form.
            run.OnMain = main =>
            {
                tests = ProgramRun.Find<ComboBox>(main, "cbxApp").Items.Cast<string>().ToArray();
                main.Close();
            };
            run.Start();

            // Exactly these two messages appear, in this order, and no other message dialog opened
            // during the run.
            Assert.Equal(new[] { "Running Memorizer for the first time...", "This is the Memorizer Demo version. The trial period ends in 7 days." }, run.Messages);
            Assert.Equal(new[] { "HistoryTest", "MathTest", "JobDetails" }, tests);
            Assert.Equal(ProgramRun.Today, Registry.GetValue(ProgramRun.Key, "MemorizerInstall", null));
            Assert.Equal("demo", Registry.GetValue(ProgramRun.Key, "LicenseType", null));
            Assert.Equal("1", Registry.GetValue(ProgramRun.Key, "batoy", null));
            Assert.Equal("0", Registry.GetValue(ProgramRun.Key, "numtimeslicenseenterredwrong", null));
            Assert.Equal("1", Registry.GetValue(ProgramRun.Key, "SplashOnStartup", null));
            Assert.Equal(new[] { "maxtests=7", "maxq=20", "test1=HistoryTest", "test2=MathTest", "test3=JobDetails" }, File.ReadAllLines(ProgramRun.Install + "memorizer.ini"));
            string[] questions = File.ReadAllLines(ProgramRun.Install + "TestQ.txt");
            // The headers must come in this order, and the next check expects one separator line
            // per test.
            Assert.Equal(new[] { "TEST: HistoryTest", "TEST: MathTest", "TEST: JobDetails" }, questions.Where(l => l.StartsWith("TEST: ")));
            Assert.Equal(3, questions.Count(l => l.StartsWith("=====")));
            Assert.Contains("SplashOnStartup=1", File.ReadAllLines("C:\\Program Files\\Memorizer\\msf\\mem.txt"));
            Assert.Equal(new[] { "MEMInstall=" + ProgramRun.Today }, File.ReadAllLines("C:\\Program Files\\Memorizer\\msf\\mumo.txt"));
        }
    }
}
