/*
 * MainForm is the main window. Its constructor builds the designer layout, sets the title and
 * icon, hooks the Load, Shown and FormClosing events, and registers the form with the metadata and
 * menu controllers. The form exposes its panels, buttons and labels through the IAMMenuContainer
 * and IAMMetaDataDisplay members. On Load it shows the menu and checks the file structure while
 * updating the splash screen, then publishes the environment folders as process environment
 * variables. The rest is styling: mouse and enabled-state handlers recolor the top buttons and the
 * Save/Undo buttons, and ProcessCmdKey routes F5, Ctrl+S and Ctrl+Q to the menu controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutomationMachine.UI.Common;
using AutomationMachine.UI.Controls;
using AutomationMachine.UI.Controls.AMControllers;
using AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces;
using AutomationMachine.UI.Data;
using AutomationMachine.UI.Entities;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace AutomationMachine.GUI
{
    public partial class MainForm : RadForm, IAMMenuContainer, IAMMetaDataDisplay
    {
        public MainForm()
        {
            // This must run first, because the designer creates every control field and the later
            // lines set images, handlers and styles on those controls.
            InitializeComponent();

            Text = AutomationMachine.UI.Controls.Properties.GlobalResources.ProductTitle;
            Icon = Properties.Resources.multisize_am_icon;

            Shown += MainForm_Shown;
            FormClosing += MainForm_FormClosing;

            Load += OnLoad;

            //Load the images for the buttons from the common UI resources
            buttonControl.Image = AutomationMachine.UI.Common.Properties.GlobalResources.options;
            buttonHelp.Image = AutomationMachine.UI.Common.Properties.GlobalResources.help;
            
            //Register MetadataContainer
            AMMetaDataController.Controller.RegisterMetadataDispay(this);
            
            //Register this forms as the main form handling all the panels...
            AMMenuController.Controller.RegisterWindow(this);

            ApplyStyles();
        }
        /// <summary>
        /// Load fires once, before the form is first shown, so the splash screen is still open
        /// while the menu and file checks run here.
        /// </summary>
        private void OnLoad(object sender, EventArgs eventArgs)
        {
            try
            {
                //Show the menu...
                AMMenuController.Controller.ShowMenu();
                AMActionMenuController.Controller.RegisterOutcomeMenu(actionMenuListView);
                // The environment is read before the compatibility check, and its Path is used
                // afterwards for the environment variables.
                var environment = UIDataController.Controller.Environment;
                    
                //Checking for file settings stuff..
                if (AMSplashScreen.MySplashScreen != null)
                    AMSplashScreen.SetLabelText("Checking compatibility...");
                    
                // If this check throws, the variables below are never set; the catch closes the
                // splash before the error box.
                UIDataController.Controller.Manager.CheckFilesStructure();
                    
                // Each splash call is guarded because MySplashScreen can be null, for example when
                // no splash was ever created.
                if (AMSplashScreen.MySplashScreen != null)
                    AMSplashScreen.SetLabelText("Starting...");

                if (AMSplashScreen.MySplashScreen != null)
                    AMSplashScreen.CloseSplash();

                // The variables use the Process target, so only this process and the processes it
                // starts can see them. For an environment path C:\AM\<id>, am_files becomes C:\AM
                // and am_env_files becomes C:\AM\<id>.
                Environment.SetEnvironmentVariable("am_files", new System.IO.DirectoryInfo(environment.Path).Parent.FullName, EnvironmentVariableTarget.Process);
                Environment.SetEnvironmentVariable("am_env_files", environment.Path, EnvironmentVariableTarget.Process);
            }
            catch (Exception ex)
            {
                if (AMSplashScreen.MySplashScreen != null)
                    AMSplashScreen.CloseSplash();
                // The error is shown here and not rethrown, so a failed load leaves the form open
                // instead of reaching the Fatal Error handler in Program.
                AMMessageBox.ShowErrorMessage(ex);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler never vetoes closing: it clears Cancel whatever value it receives.
            e.Cancel = false;
        }

        #region IAMMenuContainer Interface

        /// <summary>
        /// These members are explicit, so callers can reach them only through an IAMMenuContainer
        /// reference. NotificationsControl, NotificationsLabel and BottomStatusStrip are public
        /// members instead.
        /// </summary>
        Control IAMMenuContainer.MenuControl => panelMenu;
        Control IAMMenuContainer.ContentControl => panelContents;
        Control IAMMenuContainer.DestinationControl => labelDestination;
        Control IAMMenuContainer.SaveControl => buttonSave;
        Control IAMMenuContainer.UndoControl => buttonUndo;
        Control IAMMenuContainer.SettingsControl => buttonControl;

        public Control NotificationsControl => buttonNotification;
        public RadLabel NotificationsLabel => labelNotifications;
        Control IAMMenuContainer.RefreshEnvironmentControl => refreshControl;
        Control IAMMenuContainer.HelpControl => buttonHelp;
        Control IAMMenuContainer.LoadingControl => labelLoading;
        RadLabel IAMMenuContainer.MultipleSelectionLabel => dashboardMultipleSelectionLabel;
        public RadLabelElement BottomStatusStrip => lblStatusInfo;
        #endregion
        #region IAMMetaDataDisplay Interface
        /// <summary>
        /// This is the horizontal splitter with panelContents above it and panelMetadata below it.
        /// </summary>
        SplitContainer IAMMetaDataDisplay.MetaSplitter => splitContainerAddInfo;
        #endregion
        private void ApplyStyles()
        {
            // This repeats the designer's 6x13 scaling base.
            AutoScaleDimensions = new SizeF(6F, 13F);

            // The theme package is loaded from an embedded resource and set as the application
            // theme name, so it applies to every Telerik control and not only this form.
            ThemeResolutionService.LoadPackageResource("AutomationMachine.GUI.AMThemes.AMTheme.tssp");
            ThemeResolutionService.ApplicationThemeName = "AMTheme";

            RadMessageBox.Instance.AutoSize = false;

            splitContainer1.SplitterWidth = 2;
            panel1.BackColor = AMColors.Color1();

            
            SetTopButtonStyle(refreshControl);
            SetTopButtonStyle(buttonNotification);
            SetTopButtonStyle(buttonControl);
            SetTopButtonStyle(buttonHelp);
            BackColor = AMColors.Color1();
            // The next two lines index into the status strip's Telerik element tree. Child 0's
            // child 1 is cast to its fill and child 0's child 0 to its border, so a different
            // element layout would make these casts throw.
            statusStrip1.BackColor = AMColors.Color1();
            ((FillPrimitive)statusStrip1.GetChildAt(0).GetChildAt(1)).BackColor = AMColors.Color1();
            ((BorderPrimitive)(statusStrip1.GetChildAt(0).GetChildAt(0))).Width = 0;//remove border

            splitContainer2.BackColor = AMColors.Color7();
            labelDestination.ForeColor = AMColors.FontColor();

            // Undo button style
            buttonUndo.MouseHover += SaveUndobutton_MouseHover;
            buttonUndo.MouseLeave += SaveUndoButton_MouseLeave;
            buttonUndo.MouseDown += SaveUndoButton_MouseDown;
            buttonUndo.MouseUp += SaveUndoButton_MouseUp;
            // With default disabled painting off, the disabled look comes only from the *_disabled
            // images that the EnabledChanged handlers swap in.
            buttonUndo.RootElement.UseDefaultDisabledPaint = false;
            buttonUndo.EnabledChanged += ButtonUndoOnEnabledChanged;

            // Save button style
            buttonSave.MouseHover += SaveUndobutton_MouseHover;
            buttonSave.MouseLeave += SaveUndoButton_MouseLeave;
            buttonSave.MouseDown += SaveUndoButton_MouseDown;
            buttonSave.MouseUp += SaveUndoButton_MouseUp;
            buttonSave.RootElement.UseDefaultDisabledPaint = false;
            buttonSave.EnabledChanged += ButtonSaveOnEnabledChanged;
        }

        /// <summary>
        /// A pressed top button takes the header color Color1 and returns to transparent on mouse
        /// up. The hover color comes from MouseOverBackColor, which is set in SetTopButtonStyle.
        /// </summary>
        private void TopButtonMouseDown(object sender, EventArgs eventArgs)
        {
            var btn = (Button)sender;
            if (btn != null)
                btn.BackColor = AMColors.Color1();
        }

        private void TopButtonMouseUp(object sender, EventArgs eventArgs)
        {
            var btn = (Button)sender;
            if (btn != null)
                btn.BackColor = Color.Transparent; //transparent on mouse up
        }

        /// <summary>
        /// A zero border and a transparent back color let the flat buttons blend into the header
        /// panel1, which is also Color1.
        /// </summary>
        private void SetTopButtonStyle(Button button)
        {
            button.BackColor = Color.Transparent;
            button.MouseDown += this.TopButtonMouseDown;
            button.MouseUp += this.TopButtonMouseUp;
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.BorderColor = AMColors.Color1();
            button.FlatAppearance.MouseOverBackColor = AMColors.Color6();
        }
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Setting TopMost to true and then back to false raises the window above other
            // applications once, without leaving it always on top.
            TopMost = true;
            Focus();
            BringToFront();
            TopMost = false;
        }

        /// <summary>
        /// ProcessCmdKey sees keys before the focused child control does, so these shortcuts work
        /// wherever focus is. Returning true consumes the key. The comparison is exact, so
        /// Ctrl+Shift+S does not match.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                AMMenuController.Controller.RefreshEnvironment();
                return true;
            }
            if (keyData == (Keys.Control | Keys.S))
            {
                AMMenuController.Controller.SaveChanges();
                return true;
            }
            if (keyData == (Keys.Control | Keys.Q))
            {
                AMMenuController.Controller.RevertChanges();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each Save/Undo mouse handler sets the button's fill primitive's back color and gradient
        /// colors 2 to 4 to one value, which gives a flat fill. The colors are white on leave,
        /// Color2 on hover and on mouse up, and Color3 while the button is pressed.
        /// </summary>
        private void SaveUndoButton_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as RadButton;
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor2 = Color.White;
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor3 = Color.White;
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor4 = Color.White;
            ((VisualElement)button.GetChildAt(0).GetChildAt(0)).BackColor = Color.White;
        }

        private void SaveUndobutton_MouseHover(object sender, EventArgs e)
        {
            var button = sender as RadButton;
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor2 = AMColors.Color2();
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor3 = AMColors.Color2();
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor4 = AMColors.Color2();
            ((VisualElement)button.GetChildAt(0).GetChildAt(0)).BackColor = AMColors.Color2();
        }

        private void SaveUndoButton_MouseUp(object sender, MouseEventArgs e)
        {
            var button = sender as RadButton;
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor2 = AMColors.Color2();
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor3 = AMColors.Color2();
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor4 = AMColors.Color2();
            ((VisualElement)button.GetChildAt(0).GetChildAt(0)).BackColor = AMColors.Color2();
        }

        private void SaveUndoButton_MouseDown(object sender, MouseEventArgs e)
        {
            var button = sender as RadButton;
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor2 = AMColors.Color3();
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor3 = AMColors.Color3();
            ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor4 = AMColors.Color3();
            ((VisualElement)button.GetChildAt(0).GetChildAt(0)).BackColor = AMColors.Color3();
        }

        /// <summary>
        /// The image follows the Enabled state. The designer starts both Save and Undo disabled
        /// with their disabled images, so the two stay consistent from the start.
        /// </summary>
        private void ButtonUndoOnEnabledChanged(object sender, EventArgs eventArgs)
        {
            buttonUndo.Image = buttonUndo.Enabled ? Properties.Resources.undo :  Properties.Resources.undo_disabled;
        }
        private void ButtonSaveOnEnabledChanged(object sender, EventArgs eventArgs)
        {
            buttonSave.Image = buttonSave.Enabled ? Properties.Resources.save : Properties.Resources.save_disabled;
        }
    }
}
