/*
 * Drives the WinForms code under test from xUnit. A static constructor starts one background STA
 * thread that runs queued actions in order. Run queues a test body and blocks the test thread
 * until it ends. The other helpers run on that thread to pump messages, answer modal dialogs and
 * reach private members by reflection. Parallel tests are disabled, so bodies never overlap.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpectrumStudioMDI.Tests
{
    // Runs test bodies on one STA thread with a WinForms message loop, the way the program runs
    // (Mono's WindowsFormsSynchronizationContext belongs to the first thread that uses it); pumps
    // messages while waiting; answers the modal dialogs that the code under test opens.
    static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread UiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action Body in Work.GetConsumingEnumerable())
                    Body();
            });
            // Background, so the endless consumer loop does not keep the test process alive.
            UiThread.IsBackground = true;
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
        }

        public static void Run(Action Body)
        {
            Exception Error = null;
            ManualResetEventSlim Done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try
                {
                    Body();
                }
                catch (Exception ex)
                {
                    Error = ex;
                }
                // Every open form is disposed after each body, even a failed one, so the next test
                // starts with no windows.
                foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
                    Open.Dispose();
                Done.Set();
            });
            // The failure is rethrown on the test thread, with the original exception as its inner
            // one.
            Done.Wait();
            if (Error != null)
                throw new Exception("UI test failed", Error);
        }

        public static void WaitFor(Func<bool> Condition, int Milliseconds = 10000)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            while (!Condition())
            {
                // DoEvents lets the UI work that the condition waits on proceed.
                Assert.True(Clock.ElapsedMilliseconds < Milliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Each modal form that opens while Action runs is handed to Answer, which must close it.
        public static List<Form> Answering(Action Action, Action<Form> Answer)
        {
            List<Form> Seen = new List<Form>();
            // Forms already open are excluded. The timer ticks arrive through the dialog's own
            // modal loop while Action is blocked in it, and Seen stops a closing dialog from being
            // answered twice.
            HashSet<Form> Before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer Poll = new System.Windows.Forms.Timer { Interval = 100 };
            Poll.Tick += (s, e) =>
            {
                foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
                    if (Open.Modal && !Before.Contains(Open) && !Seen.Contains(Open))
                    {
                        Seen.Add(Open);
                        Answer(Open);
                    }
            };
            Poll.Start();
            try
            {
                Action();
            }
            finally
            {
                Poll.Stop();
                Poll.Dispose();
            }
            return Seen;
        }

        public static T Field<T>(object Owner, string Name)
        {
            // Only instance fields are searched, public or not; an unknown name makes GetField
            // return null, so this throws NullReferenceException.
            return (T)Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Owner);
        }

        public static object Call(object Owner, string Name, params object[] Arguments)
        {
            return Owner.GetType().GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Owner, Arguments);
        }

        public static string RepoRoot
        {
            get
            {
                string Dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs from the output folder to the first folder holding "stubs"; trimming the
                // trailing slash makes GetDirectoryName go up a level.
                while (!Directory.Exists(Path.Combine(Dir, "stubs")))
                    Dir = Path.GetDirectoryName(Dir.TrimEnd('/'));
                return Dir;
            }
        }
    }
}
