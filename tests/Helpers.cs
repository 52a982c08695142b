using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UglyToad.PdfPig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test gets its own working folder (RDDB opens iprda.guru in the current directory),
    /// with the printer and backup-store folders of the stand-ins inside it.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "symedex-" + Guid.NewGuid().ToString("N"));
        protected string PrinterFolder => Path.Combine(Folder, "printer");
        readonly string previous = Directory.GetCurrentDirectory();

        protected ProgramTest()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            Environment.SetEnvironmentVariable("PDFVIEWER_PRINTER_DIR", PrinterFolder);
            Environment.SetEnvironmentVariable("DROPBOX_STORE_DIR", Path.Combine(Folder, "store"));
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        static readonly List<Exception> Failures = new List<Exception>();

        static ProgramTest()
        {
            Application.ThreadException += (sender, e) => Failures.Add(e.Exception);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            Failures.Clear();
            Directory.SetCurrentDirectory(previous);
        }

        /// <summary>Runs the message loop until the condition holds (async handlers finish on it).</summary>
        protected static void Pump(Func<bool> until, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.Empty(Failures);
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits for a task of the program while its continuations run on the message loop.</summary>
        protected static T Await<T>(System.Threading.Tasks.Task<T> task)
        {
            Pump(() => task.IsCompleted);
            return task.Result;
        }

        protected static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        protected static void Click(Control form, string name) => Find<Button>(form, name).PerformClick();

        /// <summary>Raises a protected On... method, as a user's click or key does.</summary>
        protected static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        /// <summary>
        /// Runs the action and closes each message box it shows, returning their texts.
        /// </summary>
        protected static List<string> MessagesOf(Action action)
        {
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
            Pump(() => messages.Count > 0);
            timer.Dispose();
            return messages;
        }

        /// <summary>The printed pages, oldest file first, each as its lines of text (words on one baseline).</summary>
        protected List<string> PrintedPages(int files)
        {
            Pump(() => Directory.Exists(PrinterFolder) && Directory.GetFiles(PrinterFolder).Length >= files);
            Pump(200);
            List<string> pages = new List<string>();
            foreach (string file in Directory.GetFiles(PrinterFolder).OrderBy(f => f))
                using (PdfDocument document = PdfDocument.Open(file))
                    pages.AddRange(document.GetPages().Select(p => string.Join("\n", p.GetWords()
                        .GroupBy(w => Math.Round(w.Letters[0].StartBaseLine.Y)).OrderByDescending(g => g.Key)
                        .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))))));
            return pages;
        }
    }
}
