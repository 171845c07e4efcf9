using System;
using System.IO;
using System.Windows.Forms;
using AutomationMachine.Data.Domain.Exceptions;
using AutomationMachine.Data.Exceptions;
using AutomationMachine.UI.Common;
using AutomationMachine.UI.Controls;
using AutomationMachine.UI.Data;
using Microsoft.Win32;
using Telerik.WinControls;

namespace AutomationMachine.GUI
{
    /// <summary>
    /// Startup reads the central path, chooses the environment from the registry or the command
    /// line, then runs the main form. Any failure ends in a Fatal Error box.
    /// </summary>
    static class Program
    {
        private const string EnvironmentArgument = "-Environment";

        [STAThread]
        static void Main(string[] args)
        {
            MainForm mainForm = null;

            Application.EnableVisualStyles();
            // The app is DPI-unaware and GDI-scaled, which fits the fixed 6x13 scaling used in
            // MainForm. The call exists only on .NET Core 3.0 and later, not on net48.
#if NETCOREAPP3_0_OR_GREATER
            Application.SetHighDpiMode(HighDpiMode.DpiUnawareGdiScaled);
#endif
            Application.SetCompatibleTextRenderingDefault(false);

            AMSplashScreen.ShowSplashScreen();

            try
            {
                var amRegistryKeys = ReadAmRegistryKeys();

                var amCentralPath = ReadCentralPathFromRegistry(amRegistryKeys);
                
                // The registry environment is only required when there is at most one argument.
                // With "-Environment <id>", the command line value is set afterwards and wins.
                if (args.Length <= 1)
                    CheckEnvIdInRegistry(amRegistryKeys, amCentralPath);

                // The check is for an exact, case-sensitive match.
                if (Array.Exists(args, x => x == EnvironmentArgument))
                {
                    var environmentId = ReadEnvIdFromArguments(args);
                    SetEnvironmentId(amCentralPath, environmentId);
                }
                
                mainForm = new MainForm();
                // A missing ServiceBaseAddress only gives a warning. Startup goes on.
                CheckServiceBaseAddressInRegistry(mainForm, amRegistryKeys);
                
                Application.Run(mainForm);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);

                // The error box is parented to the main form if it still exists, or else to the
                // splash if it appears within 5 seconds. Otherwise it has no owner.
                IWin32Window parentForm = null;
                if (mainForm != null && !mainForm.IsDisposed)
                    parentForm = mainForm;
                else if (mainForm == null && AMSplashScreen.WaitForSplashscreen(5))
                    parentForm = AMSplashScreen.MySplashScreen;

                var message = ex.Message;
                System.Console.WriteLine(Application.OpenForms);
                try
                {
                    RadMessageBox.Instance.ShowInTaskbar = true;
                    ShowErrorMessage(parentForm as Form, message, "Fatal Error");
                }
                catch (Exception)
                {
                    // Fallback with no owner, used when showing the box against the parent fails.
                    RadMessageBox.Show((IWin32Window)null, message, "Fatal Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
        }

        private static void SetEnvironmentId(string amCentralPath, Guid environmentId)
        {
            // Name and share problems only show a message box and do not stop startup. Only a
            // missing environment folder throws.
            ValidateComputerNameLength();

            // The environment folder is named by the Guid in its default "D" format, directly
            // under the central path.
            if (Directory.Exists(amCentralPath + @"\" + environmentId))
            {
                UIDataController.Controller.EnvironmentId = environmentId;
            }
            else
                throw new Exception($"The environment with id {environmentId} was not found.");
        }

        private static void ValidateComputerNameLength()
        {
            try
            {
                AutomationMachine.Data.Windows.CheckCurrentComputerNameValidity();
                new AutomationMachine.Data.Domain.Actions.General.TestCentralSharePathAction().Execute();
            }
            catch (ComputerNameInvalidException e)
            {
                AMMessageBox.ShowWarningMessage(e.Message);
            }
            catch (CentralShareInaccessibleException e)
            {
                AMMessageBox.ShowErrorMessage(e.Message);
            }
        }

        private static Guid ReadEnvIdFromArguments(string[] args)
        {
            // Runs only after Main has confirmed that "-Environment" is present, so the search
            // loop ends on it.
            var enumerator = args.GetEnumerator();
            enumerator.MoveNext();
            while ((string)enumerator.Current != EnvironmentArgument)
                enumerator.MoveNext();
            // The Guid must be the next argument. If it is missing, this throws. Text that is not
            // a Guid makes the Guid constructor throw a FormatException.
            if (!enumerator.MoveNext() || enumerator.Current == null)
                throw new ArgumentNullException("args", $"Please specify environment Id after the '{EnvironmentArgument}' argument.");
            
            return new Guid((string)enumerator.Current);
        }

        private static void CheckEnvIdInRegistry(AmRegistryKeys amRegistryKeys, string amCentralPath)
        {
            var envIdInRegistry = amRegistryKeys.AmKey.GetValue("AMEnvironment");
            if (envIdInRegistry == null)
                throw new Exception("AMEnvironment registry value was not found in HKEY_LOCAL_MACHINE\\" +
                                    amRegistryKeys.RootKeyPath +
                                    ", and GUI was not started with -Environment argument");
            // The registry value must parse as a Guid, or startup fails.
            var environmentId = new Guid(envIdInRegistry.ToString());
            SetEnvironmentId(amCentralPath, environmentId);
        }

        private static void CheckServiceBaseAddressInRegistry(Form parentForm, AmRegistryKeys amRegistryKeys)
        {
            if (amRegistryKeys.AmKey.GetValue("ServiceBaseAddress") == null)
            {
                var message = "ServiceBaseAddress registry value was not found in HKEY_LOCAL_MACHINE\\" + amRegistryKeys.RootKeyPath + ". Some features might not function properly.";
                ShowErrorMessage(parentForm, message, "Registry error");
            }
        }

        private static string ReadCentralPathFromRegistry(AmRegistryKeys amRegistryKeys)
        {
            var envPath = amRegistryKeys.AmKey.GetValue("AMCentralPath") as string;
            if (envPath == null)
                throw new Exception("AMCentralPath registry value was not found in HKEY_LOCAL_MACHINE\\" + amRegistryKeys.RootKeyPath);
            return envPath;
        }

        private static AmRegistryKeys ReadAmRegistryKeys()
        {
            // Uses the default view, so a 32-bit process reads the redirected 32-bit registry
            // hive.
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
            var amRegistryKeyPath = @"SOFTWARE\Automation Machine";
            var amRegistryKey = hklm.OpenSubKey(amRegistryKeyPath);
            if (amRegistryKey == null)
                throw new Exception("Unable to open Contoso AM registry key, make sure that HKEY_LOCAL_MACHINE\\" + amRegistryKeyPath + " exists");

            return new AmRegistryKeys(amRegistryKeyPath, amRegistryKey);
        }

        /// <summary>
        /// Holds the open key together with its path, so that error messages can name the location.
        /// </summary>
        private struct AmRegistryKeys
        {
            private string _rootKeyPath;
            private RegistryKey _amKey;

            public AmRegistryKeys(string rootKeyPath, RegistryKey amKey)
            {
                _rootKeyPath = rootKeyPath;
                _amKey = amKey;
            }

            public string RootKeyPath
            {
                get => _rootKeyPath;
                private set => _rootKeyPath = value;
            }

            public RegistryKey AmKey
            {
                get => _amKey;
                private set => _amKey = value;
            }
        }

        private delegate void ShowErrorMessageCallback(Form parentForm, string message, string caption);

        private static void ShowErrorMessage(Form parentForm, string message, string caption)
        {
            // Calls for the UI thread are marshalled there, because the box must be shown on the
            // thread that owns the parent form.
            if (parentForm != null && parentForm.InvokeRequired)
            {
                var d = new ShowErrorMessageCallback(ShowErrorMessage);
                parentForm.Invoke(d, parentForm, message, caption);
            }
            else
            {
                RadMessageBox.Show(parentForm, message, caption, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
    }
}
