/*
 * Checks how the program starts from registry values and command-line arguments, and how it fails.
 * Each test may first change the registry key or the environment file that ConsoleRun provides,
 * then calls Start and waits for the main form or a named error box. Failures are checked against
 * the captured Output text. Successful starts are checked through the window, the menu list and
 * the am_files and am_env_files variables.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutomationMachine.UI.Controls;
using AutomationMachine.UI.Data;
using Microsoft.Win32;
using Xunit;

namespace AutomationMachine.GUI.Tests
{
    public class StartupTests : ConsoleRun
    {
        [Fact]
        public void RegistryStartReachesMainWindowWithMenuAndSetsFolders()
        {
            Start();
            WaitForMainForm();
            Assert.Null(AMSplashScreen.MySplashScreen);
            // The menu panel's first control is a ListBox that lists the pages in order.
            Assert.Equal(new[] { "Dashboard", "Settings" }, ((ListBox)MainWindow.panelMenu.Controls[0]).Items.Cast<string>());
            Assert.Equal(Central, Environment.GetEnvironmentVariable("am_files"));
            // am_env_files is the central folder joined with the environment id, giving
            // Central\<id>.
            Assert.Equal(Path.Combine(Central, EnvironmentId.ToString()), Environment.GetEnvironmentVariable("am_env_files"));
        }

        [Fact]
        public void EnvironmentArgumentWinsOverRegistry()
        {
            var other = Guid.NewGuid();
            // A second environment file is written so the argument points at one that exists. The
            // status strip name shows it was loaded in place of the registry one.
            WriteEnvironment(other, "Other environment", "1", "Information");
            Start("-Environment", other.ToString());
            WaitForMainForm();
            Assert.Equal(other, UIDataController.Controller.EnvironmentId);
            Assert.Equal("Other environment", Window.BottomStatusStrip.Text);
        }

        [Theory]
        [InlineData("key", "", "Unable to open Contoso AM registry key")]
        [InlineData("AMCentralPath", "", "AMCentralPath registry value was not found")]
        [InlineData("AMEnvironment", "", "GUI was not started with -Environment argument")]
        [InlineData("", "-Environment", "Please specify environment Id")]
        [InlineData("", "-Environment not-a-guid", "Guid")]
        [InlineData("", "-Environment 00000000-0000-0000-0000-000000000001", "00000000-0000-0000-0000-000000000001 was not found")]
        public void StartupFailureEndsInFatalErrorBox(string removed, string args, string message)
        {
            // "key" deletes the whole registry subtree, any other non-empty name deletes only that
            // value, and "" leaves the registry as it is so that only the arguments vary.
            if (removed == "key")
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Automation Machine");
            else if (removed != "")
                Key.DeleteValue(removed);
            // Splitting on spaces with empty entries removed turns "" into no arguments and
            // "-Environment" into the flag with no id after it.
            Start(args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            WaitForForm(f => f.Text == "Fatal Error");
            // For the id that does not parse, only "Guid" has to appear in the output.
            Assert.Contains(message, Output.ToString());
        }

        [Fact]
        public void MissingServiceBaseAddressWarnsAndStartGoesOn()
        {
            Key.DeleteValue("ServiceBaseAddress");
            Start();
            // The registry error box is closed first, and only then is the main form awaited.
            Close(WaitForForm(f => f.Text == "Registry error"));
            WaitForMainForm();
        }

        [Fact]
        public void OtherFileVersionShowsErrorBoxWithSplashClosed()
        {
            // Version "2" differs from the "1" used by the other tests, and this leads to the
            // "Error" box.
            WriteEnvironment(EnvironmentId, "Test environment", "2", "Information");
            Start();
            var box = WaitForForm(f => f.Text == "Error");
            Assert.Null(AMSplashScreen.MySplashScreen);
            var shown = new ManualResetEventSlim();
            // The handler is attached before the box is closed, so the Shown event cannot be
            // missed.
            WaitForForm(f => f is MainForm).Shown += (sender, e) => shown.Set();
            Close(box);
            Assert.True(shown.Wait(5000));
        }
    }
}
