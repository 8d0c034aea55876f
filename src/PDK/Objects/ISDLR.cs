using System;

namespace Interfaces.PDK.Objects
{
    /// <summary>
    /// Interface to a SDLR.
    /// </summary>
    public interface ISDLR
    {
        /// <summary>
        /// Get the Block Generic ID.
        /// </summary>
        String BlockGenID { get; }
        /// <summary>
        /// Get the SDLR Generic ID
        /// </summary>
        String SDLRGenID { get; }
        /// <summary>
        /// Get the LOB Version ID
        /// </summary>
        String LOBVersionID { get; }
        /// <summary>
        /// Get the LOB Generic ID
        /// </summary>
        String LOBGenID { get; }
        /// <summary>
        /// Get the system generic ID.
        /// </summary>
        String SystemGenID { get; } 
        /// <summary>
        /// Get the rev date time.
        /// </summary>
        String RevDateTime { get; }
        /// <summary>
        /// Get the rev.
        /// </summary>
        String Rev { get; }
    }
}
