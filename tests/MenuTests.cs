/*
 * Exercises the main window's menu, settings grid and action list through helpers inherited from
 * ConsoleRun. Each test starts the program, then drives it by changing grid cells inside OnUi,
 * pressing keys or clicking controls. It then checks window state, the notification count and the
 * environment file on disk. The Grid and Column helpers treat the first control in the content
 * area as a DataGridView, so they work only while a grid page is shown. On the settings page,
 * column 0 holds setting names and column 1 their values.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces;
using Telerik.WinControls.UI;
using Xunit;

namespace AutomationMachine.GUI.Tests
{
    public class MenuTests : ConsoleRun
    {
        /// <summary>
        /// The cast throws if the content area's first control is not a DataGridView, for example
        /// while the dashboard is shown.
        /// </summary>
        private DataGridView Grid => (DataGridView)Window.ContentControl.Controls[0];

        /// <summary>
        /// Returns one value per grid row in row order; for column 0 on the settings page that is {
        /// "LogLevel", "Share" }.
        /// </summary>
        private object[] Column(int column) => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();

        [Fact]
        public void MenuShowsChosenPageWithItsActions()
        {
            StartOnSettingsPage();
            Assert.Equal("Settings", Window.DestinationControl.Text);
            Assert.Equal(new object[] { "LogLevel", "Share" }, Column(0));
            Assert.Equal(new[] { "Save changes", "Revert changes" }, Find<RadListView>(MainWindow).Items.Cast<string>());
        }

        [Fact]
        public void EditedValuesAreSavedWithCtrlS()
        {
            StartOnSettingsPage();
            // Right after loading nothing is pending, so save and undo both start disabled.
            Assert.False(Window.SaveControl.Enabled || Window.UndoControl.Enabled);
            OnUi(() =>
            {
                // The indexer is [column, row], so these two lines set the value column of both
                // rows; doing it inside OnUi keeps the edit on the UI thread.
                Grid[1, 0].Value = "Debug";
                Grid[1, 1].Value = "other-share";
            });
            Assert.True(Window.SaveControl.Enabled && Window.UndoControl.Enabled);
            Press(Keys.Control | Keys.S);
            var saved = File.ReadAllText(EnvironmentFile);
            Assert.Contains("Value=\"Debug\"", saved);
            Assert.Contains("Value=\"other-share\"", saved);
            Assert.False(Window.SaveControl.Enabled || Window.UndoControl.Enabled);
            Assert.Equal("1", Window.NotificationsLabel.Text);
        }

        /// <summary>
        /// After Ctrl+Q nothing is pending, so Ctrl+S writes nothing: a write would reformat the file.
        /// </summary>
        [Fact]
        public void UndoWithCtrlQLeavesFileAsItWas()
        {
            StartOnSettingsPage();
            var before = File.ReadAllText(EnvironmentFile);
            OnUi(() => Grid[1, 0].Value = "Debug");
            Press(Keys.Control | Keys.Q);
            Press(Keys.Control | Keys.S);
            Assert.Equal(before, File.ReadAllText(EnvironmentFile));
            // Column 1 is back to the loaded values "Information" and "deploy", so Ctrl+Q restored
            // the edited cell as well as the file.
            Assert.Equal(new object[] { "Information", "deploy" }, Column(1));
            Assert.False(Window.SaveControl.Enabled);
        }

        [Fact]
        public void F5ShowsValueChangedOnDiskAndDropsPendingValues()
        {
            StartOnSettingsPage();
            OnUi(() => Grid[1, 1].Value = "pending");
            // The file changes on disk while the "pending" edit to row 1 is unsaved. After F5, row
            // 0 shows "Warning" from disk and row 1 falls back to "deploy".
            WriteEnvironment(EnvironmentId, "Test environment", "1", "Warning");
            Press(Keys.F5);
            Assert.Equal(new object[] { "Warning", "deploy" }, Column(1));
            Assert.False(Window.SaveControl.Enabled);
        }

        [Fact]
        public void ActionMenuEntryRunsOnClick()
        {
            Start();
            WaitForMainForm();
            var actions = Find<RadListView>(MainWindow);
            Assert.Equal(new[] { "Refresh environment" }, actions.Items.Cast<string>());
            WriteEnvironment(EnvironmentId, "Renamed environment", "1", "Information");
            // The entry is selected first, so the click acts on index 0, "Refresh environment".
            OnUi(() => actions.SelectedIndex = 0);
            Click(actions);
            // Polls for up to 5 seconds, reading the content text on the UI thread, until the name
            // written above appears.
            Assert.True(SpinWait.SpinUntil(() => OnUi(() => Window.ContentControl.Controls[0].Text.Contains("Renamed environment")), 5000));
        }

        [Fact]
        public void TopBarButtonsOpenSettingsHelpAndNotifications()
        {
            Start();
            WaitForMainForm();
            Click(Window.SettingsControl);
            Assert.True(SpinWait.SpinUntil(() => Window.DestinationControl.Text == "Settings", 5000));
            Click(Window.HelpControl);
            Close(WaitForForm(f => f.Text == "Help"));
            // Pressing F5 brings the count to "1", so the notifications box below has something to
            // clear.
            Press(Keys.F5);
            Assert.Equal("1", Window.NotificationsLabel.Text);
            Click(Window.NotificationsControl);
            Close(WaitForForm(f => f.Text == "Notifications"));
            // The count is cleared once the box's modal loop has returned.
            Assert.True(SpinWait.SpinUntil(() => Window.NotificationsLabel.Text == string.Empty, 5000));
        }

        [Fact]
        public void SelectionShowsMetadataForOneRowAndCountForSeveral()
        {
            StartOnSettingsPage();
            var splitter = ((IAMMetaDataDisplay)MainWindow).MetaSplitter;
            // Selecting both rows shows "2 selected" and collapses the metadata panel.
            OnUi(() => Grid.SelectAll());
            Assert.True(Window.MultipleSelectionLabel.Visible);
            Assert.Equal("2 selected", Window.MultipleSelectionLabel.Text);
            Assert.True(splitter.Panel2Collapsed);
            // With exactly one row selected, the count label hides and the metadata panel opens
            // again.
            OnUi(() =>
            {
                Grid.ClearSelection();
                Grid.Rows[0].Selected = true;
            });
            Assert.False(Window.MultipleSelectionLabel.Visible);
            Assert.False(splitter.Panel2Collapsed);
        }
    }
}
