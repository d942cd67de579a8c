/*
 * Takes tests through the main form's Start button, with answers queued on ProgramRun.Typed. It
 * then checks the score left in g_fMyScore, the Yes or No that each Submit returned and, for
 * MathTest, the summary file. Each of MathTest's three questions adds its formTest score times a
 * third of 100.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SMETester;
using Xunit;

namespace Memorizer.Tests
{
    public class TakeTestTests
    {
        /// <summary>
        /// The click returns only after every question dialog has closed, so the value read next is
        /// that test's final score.
        /// </summary>
        static float PickAndStart(Form1 main, string test)
        {
            ProgramRun.Find<ComboBox>(main, "cbxApp").SelectedItem = test;
            ProgramRun.Click(main, "btnStart");
            return main.g_fMyScore;
        }

        [Fact]
        public void MathTestIsScoredAndSummaryWritesTheRun()
        {
            ProgramRun run = new ProgramRun();
            foreach (string typed in new[] { "2", "newton and ARCHIMEDES", "999" })
            {
                run.Typed.Enqueue(typed);
            }
            float score = 0;
            run.OnMain = main =>
            {
                score = PickAndStart(main, "MathTest");
                ProgramRun.Click(main, "btnSummary");
                main.Close();
            };
            run.Start();

            // "2" scores 1, the second answer holds two of three keys for 2/3, and "999" scores 0:
            // 33.333 × 1.667 ≈ 55.556, checked to three decimal places.
            Assert.Equal(100.0 / 3 * (1 + 2.0 / 3), score, 3);
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.Yes, DialogResult.No }, run.Answers.ToArray());
            Assert.Contains("Your Score: " + score, run.Messages);
            string[] summary = File.ReadAllLines(ProgramRun.Install + "myscore.txt");
            Assert.Equal("TEST: MathTest", summary[1]);
            Assert.Equal("Score: " + score, summary[2]);
            // These lines are checked anywhere in the file; the A lines keep the typed text
            // unchanged, case included.
            Assert.Contains("Q0:What is 1 + 1:2", summary);
            Assert.Contains("A1:newton and ARCHIMEDES", summary);
            Assert.Contains("A2:999", summary);
            Assert.Contains("V2:0", summary);
        }

        [Fact]
        public void StartWithNoTestPickedAsksNothing()
        {
            ProgramRun run = new ProgramRun();
            run.OnMain = main =>
            {
                ProgramRun.Click(main, "btnStart");
                main.Close();
            };
            run.Start();

            // Messages from the start come earlier, so only the last one is checked.
            Assert.Equal("Please select a test before starting.", run.Messages[run.Messages.Count - 1]);
            Assert.Empty(run.Answers);
        }

        [Fact]
        public void PerfectRunScoresHundredAndGoingBackCountsEachAnswerOnce()
        {
            ProgramRun run = new ProgramRun();
            // the second run goes back from the third question to the first, and once more there
            foreach (string typed in new[] { "2", "<back>", " 2 ", "Pascal", "<back>", "Bernoulli, NEWTON, archimedes", "1000",
                "2", "Pascal", "<back>", "<back>", "<back>", " 2 ", "Bernoulli, NEWTON, archimedes", "1000" })
            {
                run.Typed.Enqueue(typed);
            }
            float score = 0, secondScore = 0;
            run.OnMain = main =>
            {
                score = PickAndStart(main, "MathTest");
                secondScore = PickAndStart(main, "MathTest");
                main.Close();
            };
            run.Start();

            Assert.Equal(100.0, score, 3);
            // The first run answers 2, goes back, answers " 2 ", gives Pascal (which earns
            // nothing), goes back, gives all three keys, then 1000. That is five submits, yet the
            // score is 100, so a re-answered question counts only its latest answer.
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.Yes, DialogResult.No, DialogResult.Yes, DialogResult.Yes }, run.Answers.Take(5).ToArray());
            // Back on the first question reopens it, and the second Start begins from zero rather
            // than adding to the first score.
            Assert.Equal(100.0, secondScore, 3);
            // Every queued entry was used, so no dialog was missed and none was left over.
            Assert.Empty(run.Typed);
        }

        [Fact]
        public void SkippedQuestionEarnsNothingAndTheTestGoesOn()
        {
            ProgramRun run = new ProgramRun();
            foreach (string typed in new[] { "<skip>", "Archimedes Newton Bernoulli", "1000" })
            {
                run.Typed.Enqueue(typed);
            }
            float score = 0;
            run.OnMain = main =>
            {
                score = PickAndStart(main, "MathTest");
                main.Close();
            };
            run.Start();

            // Skip returns Abort and adds no answer; the other two questions earn a third each,
            // for 66.667.
            Assert.Equal(200.0 / 3, score, 3);
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.Yes }, run.Answers.ToArray());
        }

        [Fact]
        public void EleventhTestIsListedAndAskedWhenMaxTestsIsRaised()
        {
            ProgramRun run = new ProgramRun();
            // Written into the fresh folder before Start: eleven tests under maxtests=12, each
            // with one question whose answer after the colon is its number.
            File.WriteAllLines(ProgramRun.Install + "memorizer.ini", new[] { "maxtests=12", "maxq=20" }.Concat(Enumerable.Range(1, 11).Select(i => "test" + i + "=Test" + i)));
            File.WriteAllLines(ProgramRun.Install + "TestQ.txt", Enumerable.Range(1, 11).SelectMany(i => new[] { "TEST: Test" + i, "What is " + i + ":" + i, "==============" }));
            run.Typed.Enqueue("11");
            float score = 0;
            run.OnMain = main =>
            {
                score = PickAndStart(main, "Test11");
                main.Close();
            };
            run.Start();

            // A score of 100 on its single question shows that Test11 was both listed and asked.
            Assert.Equal(100.0, score, 3);
        }
    }
}
