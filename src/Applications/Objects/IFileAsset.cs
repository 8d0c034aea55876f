using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to a File Asset.
    /// </summary>
    public interface IFileAsset
    {
        /// <summary>
        /// Returns the Full Path to the File Asset.
        /// </summary>
        String FullPath { get; }
        /// <summary>
        /// Returns the file size in bytes of the file being represented.
        /// </summary>
        Int64 FileSize { get; }
        /// <summary>
        /// Returns the MD5 Hash of the file being represented.
        /// </summary>
        String MD5Hash { get; }        
    }
}
