using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to a System.
    /// </summary>
    public interface IPlatform
    {
        /// <summary>
        /// Returns the brand name of the system.
        /// </summary>
        String BrandName { get; }
        /// <summary>
        /// Returns the model name of the system.
        /// </summary>
        String ModelName { get; }
        /// <summary>
        /// Return teh form factor of the system.
        /// </summary>
        String FormFactor { get; }
        /// <summary>
        /// Return the VBIOS value of the system.
        /// </summary>
        String BiosID { get; }
    }
}
