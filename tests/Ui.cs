using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    /// <summary>
    /// One WinForms thread with a message loop for every test, and helpers to drive controls on it.
    /// </summary>
    /// <summary>
    /// The program's settings, layouts, cache and logs go to a folder of this test run.
    /// </summary>
    internal static class TestAppData
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Isolate()
        {
            var folder = Path.Combine(Path.GetTempPath(), "nornedex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            // The program runs from its own folder, where its relative files are.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }
    }

    /// <summary>
    /// One WinForms thread with a message loop for every test, and helpers to drive controls on it.
    /// </summary>
    public static class Ui
    {
        private static Form _host;
        private static Thread _thread;

        /// <summary>
        /// The form of the UI thread; a new thread is started when the program's exit ended the last.
        /// </summary>
        private static Form Host
        {
            get
            {
                lock (typeof(Ui))
                {
                    if (_thread?.IsAlive != true)
                    {
                        using (var ready = new ManualResetEventSlim())
                        {
                            _thread = new Thread(() =>
                            {
                                Application.ThreadException += (sender, e) => Console.WriteLine("UI thread exception: " + e.Exception);
                                _host = new Form();
                                _ = _host.Handle;
                                ready.Set();
                                Application.Run();
                            }) { IsBackground = true };
                            _thread.SetApartmentState(ApartmentState.STA);
                            _thread.Start();
                            ready.Wait();
                        }
                    }
                    return _host;
                }
            }
        }

        /// <summary>Runs the action on the UI thread and waits for the task it returns.</summary>
        public static T Run<T>(Func<Task<T>> action)
        {
            var done = new TaskCompletionSource<T>();
            Host.BeginInvoke((Action)(async () =>
            {
                try { done.SetResult(await action()); }
                catch (Exception e) { done.SetException(e); }
            }));
            if (!done.Task.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The UI action did not finish.");
            return done.Task.Result;
        }

        public static void Run(Func<Task> action) => Run(async () => { await action(); return true; });

        /// <summary>Runs the action on the UI thread; called from it, it runs at once.</summary>
        public static T Run<T>(Func<T> action) => Host.InvokeRequired ? Run(() => Task.FromResult(action())) : action();

        public static void Run(Action action) => Run(() => { action(); return true; });

        /// <summary>Starts the action on the UI thread without waiting for it, as for a modal loop.</summary>
        public static void Post(Action action) => Host.BeginInvoke(action);

        /// <summary>Every control under the parent, however deep.</summary>
        public static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20) => WaitOnTestThread(() => Run(condition), seconds);

        /// <summary>Waits until the condition, checked on the test thread, holds.</summary>
        public static void WaitOnTestThread(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The condition did not come true.");
                Thread.Sleep(50);
            }
        }

        /// <summary>The child control of that name, however deep.</summary>
        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        /// <summary>A private field of a control, such as a menu item the designer made.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Raises the control's Click as a mouse click would.</summary>
        public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

        /// <summary>Calls a protected On... method of a control, raising its event.</summary>
        public static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
    }
}
