using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to a Component.
    /// </summary>
    public interface IComponent : IFileAsset
    {
        /// <summary>
        /// Returns the filename of the component.
        /// </summary>
        String FileName { get; }
        /// <summary>
        /// Returns the short name of the component.
        /// </summary>
        String ShortName { get; }
        /// <summary>
        /// Returns the description of the Component.
        /// </summary>
        String Description { get; }
        /// <summary>
        /// Returns the urgency of the Component.
        /// </summary>
        String Urgency { get; }
        /// <summary>
        /// Returns the update type of the Component.
        /// </summary>
        String UpdateType { get; }
        /// <summary>
        /// Return the update type code of the component.
        /// </summary>
        String UpdateTypeCode { get; }
        /// <summary>
        /// Returns the category of the Component.
        /// </summary>
        String Category { get; }
        /// <summary>
        /// Returns the category description of the Component.
        /// </summary>
        String CategoryDescription { get; }
        /// <summary>
        /// Returns the version of the Component.
        /// </summary>
        String Version { get; }
        /// <summary>
        /// Returns the torritix version of the Component.
        /// </summary>
        String TorritixVersion { get; }
        /// <summary>
        /// Returns the date of the Component.
        /// </summary>
        String Date { get; }
        /// <summary>
        /// Returns the MD5 Hash of the Component.
        /// </summary>
        String MD5Hash { get; }
        /// <summary>
        /// Returns the file size in bytes of the Component.
        /// </summary>
        Int64 FileSize { get; }
        /// <summary>
        /// Returns the Release ID of the Component.
        /// </summary>
        String ReleaseID { get; }
        /// <summary>
        /// Returns the support link of the Component.
        /// </summary>
        String SupportLink { get; }
         /// <summary>
        /// Returns the sub code of the Component.
        /// </summary>
        String SubCode { get; }
        /// <summary>
        /// Returns the human friendly Sub Code of the Component(SWDC, SWSC).
        /// </summary>
        String SubCodeDisplay { get; }
        /// <summary>
        /// Returns the package type of the Component.
        /// </summary>
        String PackageType { get; }
     }
}
