/*
 * Drives the licence paths through seeded registry values: a trial start on its first day, a trial
 * that ended eight days back, and a start after six wrong entries. Each test reads what the
 * program showed from ProgramRun's message list and what it stored from the registry.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Memorizer.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Polls every 100 ms, up to 50 times, for iexplore.log in the run's folder, then waits 200
        /// ms more so the file can be finished. If the log never appears, ReadAllLines throws and
        /// the test fails.
        /// </summary>
        static string[] WaitForLog()
        {
            for (int i = 0; i < 50 && !File.Exists("iexplore.log"); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            return File.ReadAllLines("iexplore.log");
        }

        [Fact]
        public void TrialStartRunsAndPurchaseOpensTheShop()
        {
            ProgramRun run = new ProgramRun();
            // Installed today with no wrong entries, so no first-start message appears and seven
            // trial days remain.
            run.Seed(0, 0);
            run.OnMain = main =>
            {
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems["purchaseToolStripMenuItem"].PerformClick();
                main.Close();
            };
            run.Start();

            Assert.True(run.MainShown);
            Assert.Equal(new[] { "This is the Memorizer Demo version. The trial period ends in 7 days." }, run.Messages);
            // The log must hold a single line, the shop address that the purchase item opened.
            Assert.Equal(new[] { "http://shop.lansatix.com/Memorizer-00000002.htm" }, WaitForLog());
        }

        [Fact]
        public void EndedTrialRefusesTheKeyAndTheProgramEnds()
        {
            ProgramRun run = new ProgramRun();
            // Eight days back is past the seven-day trial, so the License dialog opens instead of
            // the main form.
            run.Seed(8, 0);
            bool stayedOpen = false;
            run.OnLicense = license =>
            {
                // With both boxes empty, the click shows a MemMessage modally. The harness timer
                // answers it inside that nested loop, so by the next line the message is recorded
                // and the dialog is still open with no result.
                ProgramRun.Click(license, "btnOK");
                stayedOpen = license.Visible && license.DialogResult == DialogResult.None;
                ProgramRun.Find<TextBox>(license, "txtOwnerName").Text = "Pat";
                ProgramRun.Find<TextBox>(license, "txtPasscode").Text = "ABCD-1234-EFGH";
                ProgramRun.Click(license, "btnOK");
            };
            run.Start();

            Assert.StartsWith("Your Memorizer trial period has ended.", run.Messages[0]);
            Assert.Equal("Please enter both the owner's name and the passcode.", run.Messages[1]);
            Assert.True(stayedOpen);
            Assert.StartsWith("Sorry you do not have a good license.", run.Messages[2]);
            Assert.Equal("1", Registry.GetValue(ProgramRun.Key, "numtimeslicenseenterredwrong", null));
            Assert.False(run.MainShown);
        }

        [Fact]
        public void MoreThanFiveWrongEntriesLockTheProgramOut()
        {
            ProgramRun run = new ProgramRun();
            run.Seed(0, 6);
            run.Start();

            Assert.Contains("Sorry you have enterred a wrong password. Please purchase Memorizer from the Arctic Store.", run.Messages);
            Assert.Equal("0", Registry.GetValue(ProgramRun.Key, "batoy", null));
            Assert.False(run.MainShown);
        }
    }
}
