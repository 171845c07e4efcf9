using System;
using System.IO;
using AutomationMachine.Data.Domain.Exceptions;
using Microsoft.Win32;

namespace AutomationMachine.Data.Domain.Actions.General
{
    /// <summary>
    /// Checks that the central share named by AMCentralPath in the registry can be listed.
    /// </summary>
    public class TestCentralSharePathAction
    {
        public void Execute()
        {
            var centralPath = ReadCentralPath();
            try
            {
                Directory.GetFileSystemEntries(centralPath);
            }
            catch (Exception e)
            {
                throw new CentralShareInaccessibleException($"The central share '{centralPath}' is not accessible: {e.Message}", e);
            }
        }

        /// <summary>
        /// Reads AMCentralPath from the same key as the console's startup. The key is left open:
        /// under Mono, closing it clears the values of every open handle on that key.
        /// </summary>
        internal static string ReadCentralPath()
        {
            var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey(@"SOFTWARE\Automation Machine");
            return key?.GetValue("AMCentralPath") as string ?? string.Empty;
        }
    }
}
