using System.Windows.Forms;

namespace AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces
{
    /// <summary>
    /// A window whose splitter shows the selected item's details in its second panel.
    /// </summary>
    public interface IAMMetaDataDisplay
    {
        SplitContainer MetaSplitter { get; }
    }
}
