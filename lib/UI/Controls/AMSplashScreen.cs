/*
 * Shows a borderless startup splash on a separate background STA thread with its own message loop,
 * so the calling thread can keep working. ShowSplashScreen starts that thread and blocks until the
 * form's Shown event publishes it in MySplashScreen and signals SplashShown, or until five seconds
 * pass. SetLabelText and CloseSplash then marshal onto the splash thread with Invoke, so they need
 * MySplashScreen to be set. Closing the form clears it again.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AutomationMachine.UI.Common;
using AutomationMachine.UI.Controls.Properties;

namespace AutomationMachine.UI.Controls
{
    /// <summary>
    /// A splash form with the product title and a status line, run on its own STA thread so that
    /// it stays responsive while startup works on the main thread.
    /// </summary>
    public static class AMSplashScreen
    {
        private static readonly ManualResetEvent SplashShown = new ManualResetEvent(false);
        private static Label _statusLabel;

        public static Form MySplashScreen { get; private set; }

        public static void ShowSplashScreen()
        {
            // Clears an earlier signal, so a second show waits for its own form instead of
            // returning at once.
            SplashShown.Reset();
            var thread = new Thread(RunSplashScreen) { IsBackground = true, Name = "Splash" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Startup goes on once the splash is up, so that later calls find it to update or close.
            WaitForSplashscreen(5);
        }

        /// <summary>
        /// Returns false when no splash was shown within the given seconds.
        /// </summary>
        public static bool WaitForSplashscreen(int seconds) => SplashShown.WaitOne(TimeSpan.FromSeconds(seconds));

        public static void SetLabelText(string text)
        {
            MySplashScreen.Invoke(new Action(() => _statusLabel.Text = text));
        }

        public static void CloseSplash()
        {
            var splash = MySplashScreen;
            splash.Invoke(new Action(splash.Close));
        }

        private static void RunSplashScreen()
        {
            var splash = new Form
            {
                Text = GlobalResources.ProductTitle,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                Size = new Size(400, 160),
                BackColor = AMColors.Color1()
            };
            _statusLabel = new Label { Dock = DockStyle.Bottom, Height = 40, Text = "Loading...", ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
            splash.Controls.Add(new Label { Dock = DockStyle.Fill, Text = GlobalResources.ProductTitle, Font = new Font(FontFamily.GenericSansSerif, 20F), ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter });
            splash.Controls.Add(_statusLabel);
            splash.Shown += (sender, e) =>
            {
                // Published only once shown, so Invoke finds a created handle.
                MySplashScreen = splash;
                SplashShown.Set();
            };
            splash.FormClosed += (sender, e) =>
            {
                // Only this form's own reference is cleared, leaving a newer splash in place.
                if (MySplashScreen == splash)
                    MySplashScreen = null;
            };
            // Runs until the form closes, and then the thread ends.
            Application.Run(splash);
        }
    }
}
