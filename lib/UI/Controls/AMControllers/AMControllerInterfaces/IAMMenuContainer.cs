/*
 * Lets the menu controller reach the main window's panels, buttons and labels without knowing the
 * form type.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces
{
    /// <summary>
    /// A window that hands its panels, labels and buttons to the menu controller.
    /// </summary>
    public interface IAMMenuContainer
    {
        /// <summary>
        /// Receives the page list that the controller creates.
        /// </summary>
        Control MenuControl { get; }
        Control ContentControl { get; }
        Control DestinationControl { get; }
        Control SaveControl { get; }
        Control UndoControl { get; }
        Control SettingsControl { get; }
        Control NotificationsControl { get; }
        /// <summary>
        /// Shows the unread notification count, emptied when the list is opened.
        /// </summary>
        RadLabel NotificationsLabel { get; }
        Control RefreshEnvironmentControl { get; }
        Control HelpControl { get; }
        Control LoadingControl { get; }
        RadLabel MultipleSelectionLabel { get; }
        /// <summary>
        /// Shows the environment name after loading, then the latest notification message.
        /// </summary>
        RadLabelElement BottomStatusStrip { get; }
    }
}
