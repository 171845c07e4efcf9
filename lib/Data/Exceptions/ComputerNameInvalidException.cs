/*
 * Raised when the computer name exceeds fifteen characters.
 */
using System;

namespace AutomationMachine.Data.Exceptions
{
    public class ComputerNameInvalidException : Exception
    {
        public ComputerNameInvalidException(string message) : base(message)
        {
        }
    }
}
