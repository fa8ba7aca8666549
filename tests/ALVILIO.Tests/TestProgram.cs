using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ALVILIO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ALVILIO.Tests
{
    /// <summary>
    /// Starts the program as Main does, on one UI thread, with an empty user folder, closing the program's modal dialogs.
    /// </summary>
    static class TestProgram
    {
        /// <summary>
        /// Every test body runs on one long-lived STA thread that drains this queue, so window
        /// state persists between tests.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Thread uiThread;

        /// <summary>While true (the default) Start's timer closes every modal dialog; a test that answers dialogs itself clears it meanwhile.</summary>
        public static bool CloseDialogs = true;

        /// <summary>Run a test body on the program's UI thread.</summary>
        public static void Run(Action body)
        {
            // Not thread-safe; this relies on DisableTestParallelization, so only one test calls
            // Run at a time.
            if (uiThread == null)
            {
                uiThread = new Thread(() =>
                {
                    // Must run on this thread before it creates any window.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    foreach (Action a in work.GetConsumingEnumerable()) a();
                });
                // The consuming loop never ends, so a foreground thread would keep the test
                // process alive.
                uiThread.IsBackground = true;
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.Start();
            }
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // done is set even when the body throws, so the caller never waits forever; the error
            // is rethrown on the caller's thread with its original stack.
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } done.Set(); });
            done.WaitOne();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>An empty user folder (under test.sh's temporary HOME), then Form1 as Main builds it; modal dialogs are dismissed.</summary>
        public static Form1 Start(StringWriter errors = null)
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The user folder below is deleted recursively, so a real Documents folder is refused.
            if (!documents.StartsWith(Path.GetTempPath())) throw new InvalidOperationException("Run the tests through test.sh: it gives them a temporary HOME.");
            string userFiles = Path.Combine(documents, "ALVILIO");
            if (Directory.Exists(userFiles)) Directory.Delete(userFiles, true);
            // Without an errors writer, the program's error output is discarded.
            Console.SetError(errors ?? new StringWriter());
            // A WinForms timer ticks from whichever message loop is running, including a modal
            // dialog's own loop, so it can close dialogs opened by ShowDialog.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                if (!CloseDialogs) return;
                // Copied with ToList first, because closing a form changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
            };
            closer.Start();
            Form1 form = new Form1();
            form.Show();
            // Gives load and shown handlers and the first closer ticks time to run.
            Pump(300);
            return form;
        }

        /// <summary>Let the program run for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pump until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is tested before the deadline, so a condition that already holds
            // returns true even with zero time.
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Call a private handler or read a private member of a window.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            // GetMethod returns null for an unknown name, and Invoke then throws
            // NullReferenceException; an overloaded name throws AmbiguousMatchException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Close the program and dispose every window it built.</summary>
        public static void Stop(Form1 form)
        {
            form.allStop();
            // Disconnecting here means no connected mount carries over to the next test.
            if (form.scopeForm.scope != null) form.scopeForm.scope.Connected = false;
            // GetFields() without flags sees only public fields; non-public windows are reached
            // through OpenForms below.
            foreach (FieldInfo field in typeof(Form1).GetFields())
            {
                if (field.GetValue(form) is Form tool && !tool.IsDisposed) tool.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // The loupes belong to the guide windows rather than to Form1, so the field loop does
            // not reach them.
            form.guideForm2.loupe2.Dispose();
            form.guideForm.loupe.Dispose();
            form.Dispose();
            // Lets messages posted during disposal run before the next test starts.
            Pump(100);
        }
    }
}
