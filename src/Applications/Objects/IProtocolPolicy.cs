using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Mapping between an Int and Type. The lower the Int, the the higher the proirity.
    /// </summary>
    public enum Protocol : int
    {
        /// <summary>
        /// Lower value means higher priority, so SMB is preferred over FTP and FTP over HTTP.
        /// </summary>
        SMB = 0,
        /// <summary>
        /// Tried after SMB when both are in the policy order.
        /// </summary>
        FTP = 1,
        /// <summary>
        /// Lowest priority of the three protocols.
        /// </summary>
        HTTP = 2,
    }
    
    /// <summary>
    /// Interface to a ProtocolPolicy.
    /// </summary>
    public interface IProtocolPolicy
    {
        /// <summary>
        /// Get/Set Protocols.
        /// </summary>
        Protocol[] Protocols { get; set;}
        /// <summary>
        /// Get/Set the RetryCount.
        /// </summary>
        Int32 RetryCount { get; set; }
        /// <summary>
        /// Get/Set the Delay.
        /// </summary>
        Int32 Delay { get; set; }

        /// <summary>
        /// Add a protocol to the end of the list.
        /// </summary>
        void AddProtocol(Protocol protocol);
        /// <summary>
        /// Insert a protocol at a specific index.
        /// </summary>
        void InsertProtocol(int index, Protocol protocol);
        /// <summary>
        /// Remove a protocol from a specific index.
        /// </summary>
        void RemoveProtocol(int index);
        /// <summary>
        /// Remove the first occurance of a protocol.
        /// </summary>
        void RemoveProtocol(Protocol protocol);
        /// <summary>
        /// Clear all the protocols from the list.
        /// </summary>
        void ClearPolicy();
    }
}
