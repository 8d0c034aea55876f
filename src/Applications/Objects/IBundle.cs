using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to a Bundle.
    /// </summary>
    public interface IBundle
    {
        /// <summary>
        /// Get/Set Bundle name
        /// </summary>
        String Name { get; set; }
        /// <summary>
        /// Get bundle ID.
        /// </summary>
        String ID { get; }
        /// <summary>
        /// Get bundle description.
        /// </summary>
        String Description { get; }
        /// <summary>
        /// Get bundle date.
        /// </summary>
        String Date { get; }
        /// <summary>
        /// Get/Set bundle version
        /// </summary>
        String Version { get; set; }
        /// <summary>
        /// Get the OSType string of the Bundle. Null if a Theme file is not available.
        /// </summary>
        String OSType { get; }
        
    }
}
