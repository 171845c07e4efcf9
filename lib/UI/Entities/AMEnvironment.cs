using System;
using System.Collections.Generic;

namespace AutomationMachine.UI.Entities
{
    /// <summary>
    /// An environment as read from the environment.xml file in its folder on the central share.
    /// </summary>
    public class AMEnvironment
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();
    }
}
