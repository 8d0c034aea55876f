using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to an operating system.
    /// </summary>
    public interface IOperatingSystem
    {
        /// <summary>
        /// Returns the vendor name of the operating system.
        /// </summary>
        String Vendor { get; }
        /// <summary>
        /// Returns the version of the operating system.
        /// </summary>
        String Version { get; }   
        /// <summary>
        /// Returns the archetecture of the operating system.
        /// </summary>
        String Architecture { get; }
        /// <summary>
        /// Returns the description of the operating system.
        /// </summary>
        String Description { get; }
        /// <summary>
        /// Returns the OSCode of the operating system. There is an internal mapfile to use for default values.
        /// </summary>
        String OSCode { get; }
    }
}
