/*
 * Gives the xUnit tests a shared harness for driving the WinForms program. Gui runs each test body
 * on one dedicated STA thread and closes or answers the modal windows the body raises. Cloud reads
 * and writes the server's data folder and console log, both named by environment variables. App
 * clicks through MainForm and the login the way a user would. A test body calls Gui.Run, then
 * App.Start, and reaches private controls by name through Gui.Get. Messages, Answers and every
 * form belong to the one GUI thread, so test parallelization is switched off for the assembly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelnoTix.Tests
{
    /// <summary>
    /// Runs every test body on one GUI thread, and answers the modal windows it opens: message boxes
    /// are closed and their texts kept in Messages; file and folder dialogs get the next of Answers.
    /// </summary>
    static class Gui
    {
        /// <summary>
        /// Filled only on the GUI thread by Answer and cleared at the start of each Run. A test
        /// therefore sees only the message boxes its own body opened, in the order they were
        /// closed.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Each file or folder dialog consumes one entry. While the queue is empty, such dialogs
        /// stay open until a later tick finds an answer.
        /// </summary>
        public static readonly Queue<string> Answers = new Queue<string>();
        /// <summary>
        /// Work items for the GUI thread. Run adds one per test and waits for it, so at most one
        /// body runs at a time.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Gui()
        {
            // The thread lives for the whole test process. As a background thread, it does not
            // keep the process alive after the tests end.
            Thread thread = new Thread(() =>
            {
                // A WinForms timer ticks only while this thread pumps messages. That happens
                // inside a modal dialog's own loop, or in DoEvents from Until, Pump and Raise, and
                // it is how a blocking MessageBox.Show or ShowDialog in the body gets answered.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                // Items run one after another, in the order added, on the same thread that created
                // the timer.
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            // WinForms needs a single-threaded apartment for its dialogs, and the apartment state
            // has to be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Hands the body to the GUI thread and blocks the calling test thread until the body
        /// finishes. Any exception thrown there is then rethrown here, so xUnit reports assertion
        /// failures as usual.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Reset per test, on the GUI thread, before the body runs.
                Messages.Clear();
                Answers.Clear();
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // Hides rather than closes the top-level windows left open, including after a
                    // failure, so the next test starts with none shown. It works on a snapshot so
                    // the loop does not depend on OpenForms staying unchanged while forms are
                    // hidden.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.TopLevel).ToArray()) form.Hide();
                    // Set in finally, so the waiting thread is released even when the body throws.
                    done.Set();
                }
            });
            done.Wait();
            // ExceptionDispatchInfo keeps the original stack trace from the GUI thread instead of
            // resetting it at this throw.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs on every timer tick. Forms are recognised by runtime type name and read through
        /// private fields, so this only answers message boxes and common dialogs that are managed
        /// forms with these names and fields.
        /// </summary>
        static void Answer()
        {
            // Works on a snapshot, because Close removes the form from OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    // Closing ends the modal loop, so the body's MessageBox.Show call returns and
                    // the body continues.
                    form.Close();
                }
                else if (form.GetType().Name == "DialogForm" && Answers.Count > 0)
                {
                    // The dialog form keeps the component that opened it. A folder browser is told
                    // apart from a file dialog by that object's type.
                    object dialog = Get<object>(form, "owner");
                    if (dialog is FolderBrowserDialog folder)
                    {
                        folder.SelectedPath = Answers.Dequeue();
                        Get<Button>(folder, "okButton").PerformClick();
                    }
                    else
                    {
                        // Any other owner is treated as an open or save file dialog: putting the
                        // path in the file name box and clicking the button accepts it as a user
                        // would.
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = Answers.Dequeue();
                        Get<Button>(dialog, "openSaveButton").PerformClick();
                    }
                }
            }
        }

        /// <summary>Pumps messages until the condition holds; fails after the timeout.</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            // The condition is checked before the deadline, so one that is already true returns at
            // once without pumping. With the default 20000 ms, a condition that never holds throws
            // after about 20 seconds.
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                // DoEvents runs queued window messages on this thread, such as posted callbacks
                // from background workers, which the condition usually waits for.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Pumps for a fixed time even when nothing is pending, letting timers and posted callbacks
        /// from the last action run. A value of zero or less returns without pumping.
        /// </summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public static T Get<T>(object target, string name)
        {
            // GetField with NonPublic does not return private fields declared on a base class, so
            // each type up the chain is searched in turn. The most derived declaration of the name
            // wins.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(target);
            }
            // Reached when no type in the chain declares the name; the message names the runtime
            // type.
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Only the runtime type is searched. A name with several overloads makes GetMethod
            // throw AmbiguousMatchException, and the arguments must match the parameters in order.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Raises a control's event the way a user's action does (OnClick, OnMouseEnter, ...).</summary>
        public static void Raise(Control control, string handler = "OnClick", bool pump = true)
        {
            // The On... methods are protected members of Control that raise the public event, so
            // handlers run just as for user input. Only methods taking a plain EventArgs can be
            // invoked this way.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            // One DoEvents lets work posted by the handler run before the caller checks results.
            // Pass false to inspect the state in between.
            if (pump) Application.DoEvents();
        }
    }

    /// <summary>
    /// The stand-in cloud server that tests/run.sh starts: its data folder (CLOUD_DATA) and its
    /// console (CLOUD_LOG), where the SMS codes are written.
    /// </summary>
    static class Cloud
    {
        /// <summary>
        /// Read on every use, so the variable must be in the process environment before a test
        /// touches the server.
        /// </summary>
        public static string Data => Environment.GetEnvironmentVariable("CLOUD_DATA");

        public static void Seed(object customers, object templates)
        {
            // Replaces both files whole with the JSON of whatever objects are passed. Anonymous
            // objects with the server's property names therefore serve as records.
            File.WriteAllText(Path.Combine(Data, "customers.json"), JsonConvert.SerializeObject(customers));
            File.WriteAllText(Path.Combine(Data, "templates.json"), JsonConvert.SerializeObject(templates));
        }

        public static string Code(string tel)
        {
            string prefix = "SMS code for " + tel + ": ";
            // The last matching line wins, so after several requests for one number the newest
            // code is returned, or null when none is logged. A line matches only with the exact
            // prefix, including the colon and space.
            return File.ReadAllLines(Environment.GetEnvironmentVariable("CLOUD_LOG")).Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).LastOrDefault();
        }

        public static string UserFolder(string tel, string kind)
        {
            // Local per-account folder under the program's start folder, for example
            // StartupPath\<tel>\ImagesFiles.
            return Path.Combine(Application.StartupPath, tel, kind);
        }
    }

    /// <summary>The program as a user meets it: MainForm, its cloud window and the login.</summary>
    class App
    {
        public MainForm Main;
        public Form CloudWindow;
        public CloudLogin Login;

        public static App Start()
        {
            App app = new App();
            app.Main = new MainForm();
            app.Main.Show();
            app.Open();
            return app;
        }

        /// <summary>Opens the cloud window from MainForm's menu item.</summary>
        public void Open()
        {
            Get<ToolStripMenuItem>(Main, "tsmiCloud").PerformClick();
            // Last picks the newest window holding a CloudLogin as a direct child, so the new
            // window is found after a close and reopen. The 200 ms pump lets the window finish
            // showing.
            CloudWindow = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<CloudLogin>().Any());
            Login = CloudWindow.Controls.OfType<CloudLogin>().Single();
            Gui.Pump(200);
        }

        static T Get<T>(object target, string name) => Gui.Get<T>(target, name);

        public void GetCode(string tel)
        {
            // Typing the number and clicking the label asks the server for a code, which
            // Cloud.Code later reads from the log.
            Get<TextBox>(Login, "txtExTel").Text = tel;
            Gui.Raise(Get<Label>(Login, "lblGetMessageCode"));
        }

        public void EnterCode(string code)
        {
            Get<TextBox>(Login, "txtExMessageCode").Text = code;
            // The picture box acts as the login button.
            Gui.Raise(Get<PictureBox>(Login, "picLogion"));
        }

        /// <summary>Logs in with the code the server sent and waits for the background load.</summary>
        public CloudHomePage LogIn(string tel)
        {
            GetCode(tel);
            // Reads the code straight after the request, which relies on the log line being there
            // by then.
            EnterCode(Cloud.Code(tel));
            // The login's parent holds both the login and the home pages. Last takes the page
            // created by this login when earlier logins left others.
            CloudHomePage home = Login.Parent.Controls.OfType<CloudHomePage>().Last();
            // Waits both for the loading picture to hide and for the worker to finish, so labels
            // and downloaded files are in place before the caller asserts.
            Gui.Until(() => !Get<PictureBox>(home, "ptbLoging").Visible && Get<System.ComponentModel.BackgroundWorker>(home, "backgroundWorkergetdata").IsBusy == false);
            Gui.Pump(200);
            return home;
        }
    }
}
