using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutomationMachine.GUI.Tests
{
    /// <summary>
    /// Base of the test classes: each test runs the console's entry point on an STA thread, as
    /// "mono AutomationMachine.GUI.exe" does, against a registry store and central share of its own.
    /// </summary>
    public abstract class ConsoleRun : IDisposable
    {
        public static readonly Guid EnvironmentId = Guid.NewGuid();
        public static readonly string Central = Path.Combine(Path.GetTempPath(), "am-tests-" + Guid.NewGuid());
        public static readonly string EnvironmentFile = Path.Combine(Central, EnvironmentId.ToString(), "environment.xml");
        public readonly StringWriter Output = new StringWriter();
        protected MainForm MainWindow;
        private Thread _thread;

        static ConsoleRun()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Central, "registry"));
        }

        protected ConsoleRun()
        {
            WriteEnvironment(EnvironmentId, "Test environment", "1", "Information");
            Key.SetValue("AMCentralPath", Central);
            Key.SetValue("AMEnvironment", EnvironmentId.ToString());
            Key.SetValue("ServiceBaseAddress", "http://localhost:8080/");
        }

        public static RegistryKey Key => Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Automation Machine");

        public static void WriteEnvironment(Guid id, string name, string version, string logLevel)
        {
            Directory.CreateDirectory(Path.Combine(Central, id.ToString()));
            System.IO.File.WriteAllText(Path.Combine(Central, id.ToString(), "environment.xml"),
                $"<Environment Name=\"{name}\" Version=\"{version}\"><Setting Name=\"LogLevel\" Value=\"{logLevel}\" /><Setting Name=\"Share\" Value=\"deploy\" /></Environment>");
        }

        public void Start(params string[] args)
        {
            Environment.SetEnvironmentVariable("am_env_files", null);
            Console.SetOut(Output);
            _thread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true };
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        /// <summary>
        /// Waits until the main form's Load handler has run to its end, where it sets am_env_files.
        /// </summary>
        public void WaitForMainForm()
        {
            MainWindow = (MainForm)WaitForForm(f => f is MainForm && Environment.GetEnvironmentVariable("am_env_files") != null);
            OnUi(() => { });
        }

        public void StartOnSettingsPage()
        {
            Start();
            WaitForMainForm();
            OnUi(() => ((ListBox)MainWindow.panelMenu.Controls[0]).SelectedItem = "Settings");
        }

        protected IAMMenuContainer Window => MainWindow;

        public Form WaitForForm(Func<Form, bool> match)
        {
            for (var i = 0; i < 300; i++)
            {
                var form = OpenForms().LastOrDefault(f => f.Visible && f.IsHandleCreated && match(f));
                if (form != null)
                    return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException("No such window appeared. Output: " + Output);
        }

        protected void OnUi(Action action) => MainWindow.Invoke(action);

        protected T OnUi<T>(Func<T> read) => (T)MainWindow.Invoke(read);

        protected static void Close(Form form) => form.Invoke(new Action(form.Close));

        protected void Press(Keys keys) => OnUi(() => Call(MainWindow, typeof(MainForm), "ProcessCmdKey", new Message(), keys));

        /// <summary>
        /// Clicks as the mouse does, without waiting, so that a click that opens a modal box does not
        /// block the test. Mono may run it after a later OnUi: wait for its effect.
        /// </summary>
        protected void Click(Control control) => MainWindow.BeginInvoke(new Action(() => Call(control, typeof(Control), "OnClick", EventArgs.Empty)));

        protected static T Find<T>(Control root) where T : Control =>
            root.Controls.OfType<T>().FirstOrDefault() ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        private static void Call(object target, Type type, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        private static Form[] OpenForms()
        {
            try
            {
                // Mono can keep a disposed form in the list.
                return Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed).ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        public void Dispose()
        {
            // Every window of this run, the splash too, is gone before the next run starts.
            for (var i = 0; i < 100 && OpenForms().Length > 0; i++)
            {
                foreach (var form in Enumerable.Reverse(OpenForms()).Where(f => f.IsHandleCreated))
                    form.BeginInvoke(new Action(form.Close));
                Thread.Sleep(100);
            }
            _thread?.Join(10000);
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        }
    }
}
