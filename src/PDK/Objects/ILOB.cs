using System;

namespace Interfaces.PDK.Objects
{
    /// <summary>
    /// Interface to a LOB.
    /// </summary>
    public interface ILOB
    {
        /// <summary>
        /// Get the LOB Generic ID.
        /// </summary>
        String LobGenID { get; }
        /// <summary>
        /// Get the LOB version ID.
        /// </summary>
        String LobVersionID { get; }
        
    }
}
