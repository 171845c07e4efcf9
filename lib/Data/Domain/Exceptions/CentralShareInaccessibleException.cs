/*
 * Raised when the central share cannot be listed, wrapping the underlying failure.
 */
using System;

namespace AutomationMachine.Data.Domain.Exceptions
{
    public class CentralShareInaccessibleException : Exception
    {
        public CentralShareInaccessibleException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
