namespace AutomationMachine.GUI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainerAddInfo;
        private System.Windows.Forms.Panel panelContextMenu;
        private System.Windows.Forms.Panel panelMetadata;
        private System.Windows.Forms.SplitContainer splitContainer2;
        public System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelContents;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonControl;
        private System.Windows.Forms.Button buttonNotification;
        private System.Windows.Forms.Panel panelDestination;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelSpacer;
        private System.Windows.Forms.Label labelDestination;
        private System.Windows.Forms.Panel panelSaveUndo;
        private Telerik.WinControls.UI.RadButton buttonSave;
        private Telerik.WinControls.UI.RadButton buttonUndo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button refreshControl;
        private Telerik.WinControls.UI.RadListView actionMenuListView;
        private Telerik.WinControls.UI.RadLabel labelLoading;
        private Telerik.WinControls.UI.RadStatusStrip statusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblStatusInfo;
        private Telerik.WinControls.UI.RadLabel dashboardMultipleSelectionLabel;
        private Telerik.WinControls.UI.RadLabel labelNotifications;
        private System.Windows.Forms.PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
