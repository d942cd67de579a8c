/*
 * Runs the whole program once per test on its own STA thread. A WinForms timer on that thread
 * spots each newly visible form and queues Answer for it. Answer records message text, types
 * queued answers into question dialogs, and hands the licence and main forms to the test's
 * callbacks. Start blocks until Main returns and rethrows the first failure from the UI thread.
 * Tests run one at a time because the registry store, the current folder and PATH are shared by
 * the whole process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SMETester;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Memorizer.Tests
{
    /// <summary>
    /// Starts the program through its Main on a fresh registry key and working folder, with
    /// stubs/ on PATH, and answers each dialog as it opens.
    /// </summary>
    public class ProgramRun
    {
        public const string Install = "C:\\program files (x86)\\LansaTix\\memorizer\\";
        public const string Key = "HKEY_LOCAL_MACHINE\\SOFTWARE\\LansaTix\\Memorizer";
        /// <summary>
        /// Uses the same invariant MM/dd/yyyy form that Seed writes, so it compares equal to the
        /// stored install date string.
        /// </summary>
        public static readonly string Today = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

        public readonly List<string> Messages = new List<string>();
        public readonly List<DialogResult> Answers = new List<DialogResult>();
        /// <summary>
        /// Holds one entry per question dialog, in order; "&lt;back&gt;" and "&lt;skip&gt;" press
        /// those buttons instead of typing. A question that opens on an empty queue makes Dequeue
        /// throw, which fails the run.
        /// </summary>
        public readonly Queue<string> Typed = new Queue<string>();
        /// <summary>
        /// Left null unless set, so a licence dialog in a test without a handler fails the run.
        /// </summary>
        public Action<License> OnLicense;
        public Action<Form1> OnMain = main => main.Close();
        public bool MainShown;
        Exception failure;

        static ProgramRun()
        {
            // Points Mono's registry at a new temporary folder, so registry writes never reach a
            // shared store.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "memorizer-registry-" + Guid.NewGuid()));
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                // BaseDirectory ends in a slash, and GetDirectoryName of "a/b/" only strips that
                // slash, so trimming it first makes each step climb one folder.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public ProgramRun()
        {
            string folder = Path.Combine(Path.GetTempPath(), "memorizer-run-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            // Removes the program's key tree (false means no error when it is absent), so an
            // unseeded run is a first start.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\LansaTix", false);
        }

        // a later start: installed daysAgo days back, with that many wrong licence entries
        public void Seed(int daysAgo, int wrongEntries)
        {
            Registry.SetValue(Key, "MemorizerInstall", DateTime.Now.AddDays(-daysAgo).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
            Registry.SetValue(Key, "batoy", "1");
            Registry.SetValue(Key, "numtimeslicenseenterredwrong", wrongEntries.ToString());
        }

        public void Start()
        {
            Thread thread = new Thread(() =>
            {
                HashSet<Form> seen = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Visible && seen.Add(form))
                        {
                            // BeginInvoke lets the tick return first. Answer may open modal
                            // dialogs of its own, and the timer must keep ticking to answer those.
                            form.BeginInvoke(new Action(() => Answer(form)));
                        }
                    }
                };
                timer.Start();
                try
                {
                    // Calls the program's Main through the assembly entry point, and Main's
                    // Application.Run loop then runs on this thread.
                    typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A run that never ends cannot keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the program did not end");
            if (failure != null)
            {
                throw new Exception("the run failed", failure);
            }
        }

        void Answer(Form form)
        {
            try
            {
                if (form is MemMessage message)
                {
                    Messages.Add(message.MyMessage);
                    Click(message, "btnOK");
                }
                else if (form is formTest question)
                {
                    string typed = Typed.Dequeue();
                    if (typed == "<back>" || typed == "<skip>")
                    {
                        Click(question, typed == "<back>" ? "btnBack" : "btnSkip");
                        return;
                    }
                    Find<TextBox>(question, "txtAnswer").Text = typed;
                    Click(question, "btnSubmit");
                    // Submit has set Yes or No here; Back and Skip returned earlier, so they add
                    // no entry.
                    Answers.Add(question.DialogResult);
                }
                else if (form is License license)
                {
                    OnLicense(license);
                }
                else if (form is Form1 main)
                {
                    // Set before OnMain, so the main form counts as shown even if the callback
                    // throws.
                    MainShown = true;
                    OnMain(main);
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(MessageBoxText(form));
                    form.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                // Exit ends every message loop, so Main returns and Start reports the failure
                // instead of waiting out the two minutes.
                Application.Exit();
            }
        }

        // Mono's message box keeps its text in a private field
        static string MessageBoxText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control parent, string name)
        {
            // PerformClick runs the Click handlers and copies the button's own DialogResult to its
            // form, which is how Back, Skip and OK close their dialogs.
            Find<Button>(parent, name).PerformClick();
        }
    }
}
