using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Outcome category for every controller and command call; only SUCCESS means the operation
    /// fully completed.
    /// </summary>
    public enum eStatus : int
    {
        SUCCESS = 0,
        ERROR = 1,
        WARNING = 2,
        /// <summary>
        /// Set when the operation threw during execution rather than failing a check.
        /// </summary>
        EXECUTION_EXCEPTION = 3,
        /// <summary>
        /// Set when the requested command cannot be run.
        /// </summary>
        COMMAND_UNAVAILABLE = 4,
        /// <summary>
        /// Set when the user or caller cancelled the operation, such as a download.
        /// </summary>
        CANCELLED = 5
    }
    
    /// <summary>
    /// Interface to a Status.
    /// </summary>
    public interface IStatus
    {
        /// <summary>
        /// Get the Status of the Status.
        /// </summary>
        eStatus Status { get; }
        /// <summary>
        /// Get the message of the Status.
        /// </summary>
        String Message { get; }
        /// <summary>
        /// Get the unique id of the status.
        /// </summary>
        int Code { get; }
    }
}
