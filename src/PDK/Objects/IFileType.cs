using System;

namespace Interfaces.PDK.Objects
{
    /// <summary>
    /// Interface to a FileType.
    /// </summary>
    public interface IFileType
    {
        /// <summary>
        /// Get/Set the file type name.
        /// </summary>
        String FileTypeName { get; set; }
        
    }
}
