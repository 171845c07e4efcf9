/*
 * Shows a details text in the second panel of the window's splitter and collapses that panel when
 * there is none; RegisterMetadataDispay must run before any ShowMetadata call, since it creates
 * the label.
 */
using System.Windows.Forms;
using AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces;

namespace AutomationMachine.UI.Controls.AMControllers
{
    public class AMMetaDataController
    {
        private SplitContainer _splitter;
        private Label _details;

        public static AMMetaDataController Controller { get; } = new AMMetaDataController();

        public void RegisterMetadataDispay(IAMMetaDataDisplay display)
        {
            _splitter = display.MetaSplitter;
            _details = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
            _splitter.Panel2.Controls.Add(_details);
            // BringToFront keeps the label above any control already in the panel.
            _details.BringToFront();
            ShowMetadata(null);
        }

        /// <summary>
        /// Shows the selected item's details, or collapses the panel when nothing is selected.
        /// </summary>
        public void ShowMetadata(string details)
        {
            _details.Text = details;
            _splitter.Panel2Collapsed = details == null;
        }
    }
}
