/*
 * Maps an environment's folder on the central share to an AMEnvironment and back. Read builds the
 * folder path from the registry's central path and the environment id, then loads the name and
 * settings; Save writes edited values into the file and into the given AMEnvironment;
 * CheckFilesStructure checks the version of the environment held by UIDataController.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AutomationMachine.Data.Domain.Actions.General;
using AutomationMachine.UI.Entities;

namespace AutomationMachine.UI.Data
{
    /// <summary>
    /// Reads and writes an environment's environment.xml:
    /// &lt;Environment Name="…" Version="1"&gt; holding &lt;Setting Name="…" Value="…" /&gt; elements.
    /// </summary>
    public class AMEnvironmentManager
    {
        /// <summary>The only file version that this program reads.</summary>
        public const string SupportedVersion = "1";

        private const string FileName = "environment.xml";

        public AMEnvironment Read(Guid environmentId)
        {
            // The folder is the central path joined with the id's hyphenated string form; an empty
            // central path leaves a relative path.
            var path = Path.Combine(TestCentralSharePathAction.ReadCentralPath(), environmentId.ToString());
            var root = XDocument.Load(Path.Combine(path, FileName)).Root;
            // A missing Name attribute gives a null name; a setting named twice keeps its last
            // value.
            var environment = new AMEnvironment { Id = environmentId, Name = (string)root.Attribute("Name"), Path = path };
            foreach (var setting in root.Elements("Setting"))
                environment.Settings[(string)setting.Attribute("Name")] = (string)setting.Attribute("Value");
            return environment;
        }

        public void Save(AMEnvironment environment, IDictionary<string, string> values)
        {
            var file = Path.Combine(environment.Path, FileName);
            var document = XDocument.Load(file);
            // Only settings already in the file are changed; names absent from it are not added.
            foreach (var setting in document.Root.Elements("Setting").Where(s => values.ContainsKey((string)s.Attribute("Name"))))
                setting.SetAttributeValue("Value", values[(string)setting.Attribute("Name")]);
            document.Save(file);
            // The in-memory settings take every value, so pages show them without a re-read.
            foreach (var value in values)
                environment.Settings[value.Key] = value.Value;
        }

        /// <summary>
        /// Checks that the current environment's file exists, can be read and has the version that
        /// this program reads.
        /// </summary>
        public void CheckFilesStructure()
        {
            var file = Path.Combine(UIDataController.Controller.Environment.Path, FileName);
            string version;
            try
            {
                version = (string)XDocument.Load(file).Root.Attribute("Version");
            }
            catch (Exception e)
            {
                throw new InvalidDataException($"The environment file '{file}' could not be read: {e.Message}", e);
            }
            // An exact string match: a Version of "1.0" or a missing attribute fails.
            if (version != SupportedVersion)
                throw new InvalidDataException($"The environment file '{file}' has version '{version}', but this console reads version {SupportedVersion}.");
        }
    }
}
