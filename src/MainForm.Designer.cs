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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelNotifications = new Telerik.WinControls.UI.RadLabel();
            this.buttonNotification = new System.Windows.Forms.Button();
            this.refreshControl = new System.Windows.Forms.Button();
            this.buttonControl = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainerAddInfo = new System.Windows.Forms.SplitContainer();
            this.panelContents = new System.Windows.Forms.Panel();
            this.panelMetadata = new System.Windows.Forms.Panel();
            this.dashboardMultipleSelectionLabel = new Telerik.WinControls.UI.RadLabel();
            this.labelLoading = new Telerik.WinControls.UI.RadLabel();
            this.panelSpacer = new System.Windows.Forms.Panel();
            this.panelDestination = new System.Windows.Forms.Panel();
            this.labelDestination = new System.Windows.Forms.Label();
            this.panelSaveUndo = new System.Windows.Forms.Panel();
            this.buttonSave = new Telerik.WinControls.UI.RadButton();
            this.buttonUndo = new Telerik.WinControls.UI.RadButton();
            this.panelContextMenu = new System.Windows.Forms.Panel();
            this.actionMenuListView = new Telerik.WinControls.UI.RadListView();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblStatusInfo = new Telerik.WinControls.UI.RadLabelElement();
            this.SuspendLayout();
            // panel1
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.labelNotifications);
            this.panel1.Controls.Add(this.buttonNotification);
            this.panel1.Controls.Add(this.refreshControl);
            this.panel1.Controls.Add(this.buttonControl);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(1000, 50);
            // pictureBox1
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::AutomationMachine.GUI.Properties.Resources.logo_258x50_white;
            this.pictureBox1.Size = new System.Drawing.Size(258, 50);
            // labelNotifications
            this.labelNotifications.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelNotifications.ForeColor = System.Drawing.Color.White;
            this.labelNotifications.Size = new System.Drawing.Size(24, 50);
            this.labelNotifications.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // buttonNotification
            this.buttonNotification.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonNotification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNotification.Image = global::AutomationMachine.GUI.Properties.Resources.bell;
            this.buttonNotification.Size = new System.Drawing.Size(50, 50);
            this.toolTip1.SetToolTip(this.buttonNotification, "Notifications");
            // refreshControl
            this.refreshControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.refreshControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshControl.Image = global::AutomationMachine.GUI.Properties.Resources.refresh;
            this.refreshControl.Size = new System.Drawing.Size(50, 50);
            this.toolTip1.SetToolTip(this.refreshControl, "Refresh environment (F5)");
            // buttonControl
            this.buttonControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonControl.Size = new System.Drawing.Size(50, 50);
            this.toolTip1.SetToolTip(this.buttonControl, "Settings");
            // buttonHelp
            this.buttonHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Size = new System.Drawing.Size(50, 50);
            this.toolTip1.SetToolTip(this.buttonHelp, "Help");
            // splitContainer1
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Panel1.Controls.Add(this.panelMenu);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 576);
            this.splitContainer1.SplitterDistance = 180;
            // panelMenu
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            // splitContainer2
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainerAddInfo);
            this.splitContainer2.Panel1.Controls.Add(this.dashboardMultipleSelectionLabel);
            this.splitContainer2.Panel1.Controls.Add(this.labelLoading);
            this.splitContainer2.Panel1.Controls.Add(this.panelSpacer);
            this.splitContainer2.Panel1.Controls.Add(this.panelDestination);
            this.splitContainer2.Panel2.Controls.Add(this.panelContextMenu);
            this.splitContainer2.Size = new System.Drawing.Size(816, 576);
            this.splitContainer2.SplitterDistance = 616;
            // splitContainerAddInfo
            this.splitContainerAddInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAddInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerAddInfo.Panel1.Controls.Add(this.panelContents);
            this.splitContainerAddInfo.Panel2.Controls.Add(this.panelMetadata);
            this.splitContainerAddInfo.Size = new System.Drawing.Size(616, 480);
            this.splitContainerAddInfo.SplitterDistance = 380;
            // panelContents
            this.panelContents.Dock = System.Windows.Forms.DockStyle.Fill;
            // panelMetadata
            this.panelMetadata.Dock = System.Windows.Forms.DockStyle.Fill;
            // dashboardMultipleSelectionLabel
            this.dashboardMultipleSelectionLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dashboardMultipleSelectionLabel.Size = new System.Drawing.Size(616, 20);
            this.dashboardMultipleSelectionLabel.Visible = false;
            // labelLoading
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLoading.Size = new System.Drawing.Size(616, 20);
            this.labelLoading.Text = "Loading environment...";
            this.labelLoading.Visible = false;
            // panelSpacer
            this.panelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpacer.Size = new System.Drawing.Size(616, 6);
            // panelDestination
            this.panelDestination.Controls.Add(this.labelDestination);
            this.panelDestination.Controls.Add(this.panelSaveUndo);
            this.panelDestination.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDestination.Size = new System.Drawing.Size(616, 40);
            // labelDestination
            this.labelDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panelSaveUndo
            this.panelSaveUndo.Controls.Add(this.buttonSave);
            this.panelSaveUndo.Controls.Add(this.buttonUndo);
            this.panelSaveUndo.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSaveUndo.Size = new System.Drawing.Size(180, 40);
            // buttonSave
            this.buttonSave.Enabled = false;
            this.buttonSave.Image = global::AutomationMachine.GUI.Properties.Resources.save_disabled;
            this.buttonSave.Location = new System.Drawing.Point(4, 6);
            this.buttonSave.Size = new System.Drawing.Size(84, 28);
            this.buttonSave.Text = "Save";
            // buttonUndo
            this.buttonUndo.Enabled = false;
            this.buttonUndo.Image = global::AutomationMachine.GUI.Properties.Resources.undo_disabled;
            this.buttonUndo.Location = new System.Drawing.Point(92, 6);
            this.buttonUndo.Size = new System.Drawing.Size(84, 28);
            this.buttonUndo.Text = "Undo";
            // panelContextMenu
            this.panelContextMenu.Controls.Add(this.actionMenuListView);
            this.panelContextMenu.Controls.Add(this.label1);
            this.panelContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            // actionMenuListView
            this.actionMenuListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // label1
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Size = new System.Drawing.Size(196, 40);
            this.label1.Text = "Actions";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // statusStrip1
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStrip1.ForeColor = System.Drawing.Color.White;
            this.statusStrip1.Items.Add(this.lblStatusInfo);
            this.statusStrip1.Size = new System.Drawing.Size(1000, 24);
            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
