using System;
using AutomationMachine.UI.Entities;

namespace AutomationMachine.UI.Data
{
    /// <summary>
    /// Holds the environment that the console works on, read once and kept until a refresh.
    /// </summary>
    public class UIDataController
    {
        private Guid _environmentId;
        private AMEnvironment _environment;

        public static UIDataController Controller { get; } = new UIDataController();

        public AMEnvironmentManager Manager { get; } = new AMEnvironmentManager();

        public Guid EnvironmentId
        {
            get => _environmentId;
            set
            {
                _environmentId = value;
                _environment = null;
            }
        }

        public AMEnvironment Environment => _environment ?? (_environment = Manager.Read(EnvironmentId));

        /// <summary>Drops the kept environment, so that the next read goes to disk.</summary>
        public void RefreshEnvironment()
        {
            _environment = null;
        }
    }
}
