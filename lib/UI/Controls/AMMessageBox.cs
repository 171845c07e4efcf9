/*
 * Shows errors and warnings in modal boxes with an OK button.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;

namespace AutomationMachine.UI.Controls
{
    public static class AMMessageBox
    {
        public static void ShowErrorMessage(Exception exception)
        {
            ShowErrorMessage(exception.Message);
        }

        public static void ShowErrorMessage(string message)
        {
            // With no owner the box belongs to no window; an exception shows only its Message, not
            // its inner ones.
            RadMessageBox.Show(null, message, "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        public static void ShowWarningMessage(string message)
        {
            RadMessageBox.Show(null, message, "Warning", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
        }
    }
}
