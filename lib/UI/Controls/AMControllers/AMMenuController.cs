/*
 * Runs the console's main window through one shared instance: RegisterWindow wires the window's
 * controls and must come before ShowMenu, which reads the environment and opens the Dashboard.
 * Choosing a menu item rebuilds the content panel through ShowPage and hands that page's commands
 * to AMActionMenuController. Edits in the Settings grid collect in a pending map that enables Save
 * and Undo; saving writes them through the environment manager, while undo and refresh drop them.
 * A successful save, undo or refresh adds a timestamped notification that stays unread until the
 * list is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutomationMachine.UI.Controls.AMControllers.AMControllerInterfaces;
using AutomationMachine.UI.Data;
using AutomationMachine.UI.Entities;
using Telerik.WinControls;

namespace AutomationMachine.UI.Controls.AMControllers
{
    /// <summary>
    /// Fills and drives the main window: the menu and its pages, save and undo of the settings,
    /// refresh from disk, help and this run's notifications.
    /// </summary>
    public class AMMenuController
    {
        /// <summary>
        /// These strings are both the menu items and the values that ShowPage and the Settings
        /// button compare against.
        /// </summary>
        private const string DashboardPage = "Dashboard";
        private const string SettingsPage = "Settings";

        /// <summary>Edited setting values by name, not yet written to the environment's file.</summary>
        private readonly Dictionary<string, string> _pendingValues = new Dictionary<string, string>();
        private readonly List<string> _notifications = new List<string>();
        private int _unreadNotifications;
        private IAMMenuContainer _window;
        private ListBox _menu;

        public static AMMenuController Controller { get; } = new AMMenuController();

        public void RegisterWindow(IAMMenuContainer window)
        {
            _window = window;
            _menu = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, IntegralHeight = false, ForeColor = System.Drawing.Color.White };
            _menu.SelectedIndexChanged += (sender, e) => ShowPage();
            window.MenuControl.Controls.Add(_menu);

            window.SaveControl.Click += (sender, e) => SaveChanges();
            window.UndoControl.Click += (sender, e) => RevertChanges();
            window.RefreshEnvironmentControl.Click += (sender, e) => RefreshEnvironment();
            // Setting SelectedItem raises SelectedIndexChanged and so ShowPage, but only when the
            // selection actually changes.
            window.SettingsControl.Click += (sender, e) => _menu.SelectedItem = SettingsPage;
            window.HelpControl.Click += (sender, e) => RadMessageBox.Show(window.ContentControl.FindForm(),
                "F5 refreshes the environment from disk." + Environment.NewLine + "Ctrl+S saves the changed settings." + Environment.NewLine + "Ctrl+Q reverts them.",
                "Help", MessageBoxButtons.OK, RadMessageIcon.Info);
            window.NotificationsControl.Click += (sender, e) => ShowNotifications();
            // A window starts with nothing pending and no notifications.
            _pendingValues.Clear();
            _notifications.Clear();
            _unreadNotifications = 0;
            // With the map empty this disables Save and Undo.
            UpdateSaveUndo();
        }

        /// <summary>
        /// Reads the environment, lists the pages and shows the Dashboard.
        /// </summary>
        public void ShowMenu()
        {
            // Reading the environment may throw here; ShowMenu does not catch it.
            LoadEnvironment();
            _menu.Items.Clear();
            _menu.Items.AddRange(new object[] { DashboardPage, SettingsPage });
            // This selection runs ShowPage, which builds the Dashboard.
            _menu.SelectedItem = DashboardPage;
        }

        public void SaveChanges()
        {
            // A value still being typed counts as an edit.
            foreach (var grid in _window.ContentControl.Controls.OfType<DataGridView>())
                grid.EndEdit();
            // The loop above reaches only grids that are direct children of the content panel;
            // with no pending value nothing is written and no notification is added.
            if (_pendingValues.Count == 0)
                return;
            try
            {
                // Save updates the file and the kept environment; if it throws, the pending values
                // stay so that saving can be tried again.
                UIDataController.Controller.Manager.Save(UIDataController.Controller.Environment, _pendingValues);
            }
            catch (Exception e)
            {
                AMMessageBox.ShowErrorMessage(e);
                return;
            }
            _pendingValues.Clear();
            UpdateSaveUndo();
            AddNotification("Changes saved");
        }

        /// <summary>
        /// Clearing before ShowPage matters: the rebuilt grid prefers pending values, so it now
        /// shows the saved ones.
        /// </summary>
        public void RevertChanges()
        {
            _pendingValues.Clear();
            UpdateSaveUndo();
            ShowPage();
            AddNotification("Changes reverted");
        }

        /// <summary>
        /// Pending edits are dropped without asking, and the kept environment is discarded so that
        /// LoadEnvironment reads the file again.
        /// </summary>
        public void RefreshEnvironment()
        {
            _pendingValues.Clear();
            UpdateSaveUndo();
            UIDataController.Controller.RefreshEnvironment();
            try
            {
                LoadEnvironment();
            }
            catch (Exception e)
            {
                // On a failed read the old page stays and no notification is added; the
                // environment stays unloaded, so its next use reads the file again.
                AMMessageBox.ShowErrorMessage(e);
                return;
            }
            ShowPage();
            AddNotification("Environment refreshed");
        }

        private void LoadEnvironment()
        {
            _window.LoadingControl.Visible = true;
            // Refresh paints the indicator at once, before the read blocks the UI thread.
            _window.LoadingControl.Refresh();
            try
            {
                // Reading Environment here is what loads the file when nothing is kept.
                _window.BottomStatusStrip.Text = UIDataController.Controller.Environment.Name;
            }
            finally
            {
                _window.LoadingControl.Visible = false;
            }
        }

        /// <summary>
        /// Shows the page chosen in the menu in the content panel, names it and lists its actions.
        /// </summary>
        private void ShowPage()
        {
            // Null when no item is selected; the panel is then left as it is.
            var page = (string)_menu.SelectedItem;
            if (page == null)
                return;
            var environment = UIDataController.Controller.Environment;
            var content = _window.ContentControl;
            // Disposing a control removes it from the panel, so the count falls until the panel is
            // empty.
            while (content.Controls.Count > 0)
                content.Controls[0].Dispose();
            // Cleared before the page is added, so that a row the new page selects shows its details.
            _window.MultipleSelectionLabel.Visible = false;
            AMMetaDataController.Controller.ShowMetadata(null);
            content.Controls.Add(page == SettingsPage ? CreateSettingsPage(environment) : CreateDashboard(environment));
            _window.DestinationControl.Text = page;
            AMActionMenuController.Controller.SetActions(page == SettingsPage
                ? new Dictionary<string, Action> { { "Save changes", SaveChanges }, { "Revert changes", RevertChanges } }
                : new Dictionary<string, Action> { { "Refresh environment", RefreshEnvironment } });
        }

        private static Control CreateDashboard(AMEnvironment environment)
        {
            return new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                Text = $"Environment: {environment.Name}\r\nId: {environment.Id}\r\nFolder: {environment.Path}"
            };
        }

        /// <summary>
        /// One row a setting, its value editable; an edit becomes a pending change.
        /// </summary>
        private Control CreateSettingsPage(AMEnvironment environment)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Value", "Value");
            // Names stay read-only because they key the pending map and the file's settings.
            grid.Columns[0].ReadOnly = true;
            // A pending value wins over the saved one, so edits survive a page switch: LogLevel
            // saved as Information with Debug pending shows Debug.
            foreach (var setting in environment.Settings)
                grid.Rows.Add(setting.Key, _pendingValues.TryGetValue(setting.Key, out var value) ? value : setting.Value);
            // Attached after the rows are filled, so loading them adds nothing to the map.
            grid.CellValueChanged += (sender, e) =>
            {
                // Keyed by the row's name; a cleared cell is stored as an empty string.
                _pendingValues[(string)grid[0, e.RowIndex].Value] = (string)grid[1, e.RowIndex].Value ?? string.Empty;
                UpdateSaveUndo();
            };
            // Two selected rows show "2 selected" and collapse the details; one row shows its name
            // and its saved value, not a pending edit.
            grid.SelectionChanged += (sender, e) =>
            {
                var rows = grid.SelectedRows;
                _window.MultipleSelectionLabel.Text = $"{rows.Count} selected";
                _window.MultipleSelectionLabel.Visible = rows.Count > 1;
                var name = rows.Count == 1 ? (string)rows[0].Cells[0].Value : null;
                AMMetaDataController.Controller.ShowMetadata(name == null ? null : $"Setting: {name}\r\nSaved value: {environment.Settings[name]}");
            };
            return grid;
        }

        private void UpdateSaveUndo()
        {
            // Save and Undo are enabled exactly when something is pending.
            _window.SaveControl.Enabled = _window.UndoControl.Enabled = _pendingValues.Count > 0;
        }

        private void AddNotification(string message)
        {
            _notifications.Insert(0, $"{DateTime.Now:T}  {message}");
            _unreadNotifications++;
            // The status strip swaps the environment name for the latest message.
            _window.BottomStatusStrip.Text = message;
            _window.NotificationsLabel.Text = _unreadNotifications.ToString();
        }

        private void ShowNotifications()
        {
            var text = _notifications.Count == 0 ? "No notifications." : string.Join(Environment.NewLine, _notifications);
            RadMessageBox.Show(_window.ContentControl.FindForm(), text, "Notifications", MessageBoxButtons.OK, RadMessageIcon.Info);
            // Show blocks until the box is closed, so the count resets only after the list has
            // been seen.
            _unreadNotifications = 0;
            _window.NotificationsLabel.Text = string.Empty;
        }
    }
}
