using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to an Inventory Component.
    /// </summary>
    public interface IInventoryComponent : IFileAsset
    {
        /// <summary>
        /// Returns the release ID of the inventory component.
        /// </summary>
        String ReleaseID { get; }
        /// <summary>
        /// Returns the MD5 Hash of the inventory component.
        /// </summary>
        String MD5Hash { get; }
        /// <summary>
        /// Returns the Date and time when the inventory component was being intigrated into the isng system.
        /// </summary>
        String DateTime { get; }
        /// <summary>
        /// Returns the release date of the inventory component.
        /// </summary>
        String ReleaseDate { get; }
        /// <summary>
        /// Return the Vendor Vesion of the inventory component.
        /// </summary>
        String VendorVersion { get; }
        /// <summary>
        /// Returns the Torritix Version of the inventory component.
        /// </summary>
        String TorritixVersion { get; }
        /// <summary>
        /// Returns the OS Code of the inventory component.
        /// </summary>
        String OSCode { get; }
    }
}
