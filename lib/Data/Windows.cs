using AutomationMachine.Data.Exceptions;

namespace AutomationMachine.Data
{
    public static class Windows
    {
        /// <summary>
        /// A Windows computer name (its NetBIOS name) holds at most 15 characters.
        /// </summary>
        public static void CheckCurrentComputerNameValidity()
        {
            var computerName = System.Environment.MachineName;
            if (computerName.Length > 15)
                throw new ComputerNameInvalidException($"The computer name '{computerName}' is longer than 15 characters. Some features might not function properly.");
        }
    }
}
