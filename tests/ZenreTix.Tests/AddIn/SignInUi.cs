using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace ZenreTix.Tests.AddIn
{
    /// <summary>
    /// Drives the add-in's forms under the test display: closes each message box that opens while it
    /// lives (keeping its text), finds controls by name, and waits with the message loop running.
    /// </summary>
    internal sealed class SignInUi : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };

        internal SignInUi()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Mono's message box paints its text; it keeps it in this field.
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
        }

        internal List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Runs the steps on a UI thread of their own with no synchronization context, as the host's
        /// (stubs/WordHost/Program.cs says why).
        /// </summary>
        internal static void Run(Action steps)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    steps();
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error?.Throw();
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// Runs the message loop until the condition holds (at most the given seconds).
        /// </summary>
        internal static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Runs action once, from the message loop, on the first open form of type T.
        /// </summary>
        internal static void OnShown<T>(Action<T> action) where T : Form
        {
            var once = new Timer { Interval = 200 };
            once.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    once.Dispose();
                    action(form);
                }
            };
            once.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
