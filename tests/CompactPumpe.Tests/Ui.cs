using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CompactPumpe.Tests
{
    /// <summary>
    /// One UI thread with a message loop for all tests; forms are made and read on it.
    /// </summary>
    static class Ui
    {
        private static Control invoker;

        public static T Run<T>(Func<T> work)
        {
            lock (typeof(Ui))
            {
                if (invoker == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        invoker = new Control();
                        invoker.CreateControl();
                        ready.Set();
                        Application.Run();
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }
            if (!invoker.InvokeRequired)
                return work();
            // Not Invoke: a UI thread that hangs fails the test instead of hanging it.
            IAsyncResult result = invoker.BeginInvoke(work);
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!result.IsCompleted)
            {
                Assert.True(DateTime.Now < end, "the UI thread does not answer");
                Thread.Sleep(1);
            }
            return (T)invoker.EndInvoke(result);
        }

        public static void Run(Action work)
        {
            Run<object>(() => { work(); return null; });
        }

        /// <summary>
        /// Waits, with the message loop running, until the condition read on the UI thread holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Clicks something that opens a modal dialog, without waiting for it, and returns the
        /// dialog.
        /// </summary>
        public static Form Open(Control owner, Action click)
        {
            Form[] before = Run(() => Application.OpenForms.Cast<Form>().ToArray());
            Run(() => owner.BeginInvoke(click));
            Form dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().Except(before).FirstOrDefault(f => f.Visible)) != null, 60);
            return dialog;
        }

        /// <summary>
        /// Answers the window of an open file dialog with the given file, as the user types it and
        /// clicks Open or Save.
        /// </summary>
        public static void Answer(Form window, string file)
        {
            Run(() =>
            {
                object dialog = window.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            });
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
