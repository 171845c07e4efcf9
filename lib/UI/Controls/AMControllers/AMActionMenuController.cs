using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace AutomationMachine.UI.Controls.AMControllers
{
    /// <summary>
    /// Lists the current page's actions in the outcome menu; clicking one runs it.
    /// </summary>
    public class AMActionMenuController
    {
        private IDictionary<string, Action> _actions = new Dictionary<string, Action>();
        private RadListView _outcomeMenu;

        public static AMActionMenuController Controller { get; } = new AMActionMenuController();

        public void RegisterOutcomeMenu(RadListView outcomeMenu)
        {
            _outcomeMenu = outcomeMenu;
            outcomeMenu.Click += (sender, e) =>
            {
                if (outcomeMenu.SelectedItem != null)
                    _actions[(string)outcomeMenu.SelectedItem]();
            };
            // The page may have set its actions before the menu was registered.
            ShowActions();
        }

        public void SetActions(IDictionary<string, Action> actions)
        {
            _actions = actions;
            ShowActions();
        }

        private void ShowActions()
        {
            if (_outcomeMenu == null)
                return;
            _outcomeMenu.Items.Clear();
            foreach (var name in _actions.Keys)
                _outcomeMenu.Items.Add(name);
        }
    }
}
