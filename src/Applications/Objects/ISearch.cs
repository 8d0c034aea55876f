using System;
using System.Collections.Generic;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Search Criteria. The string that accompanies this is deliminted by !!!
    /// </summary>
    public enum eSearchCriteria : int
    {
        /// <summary>
        /// Criteria values are strings whose multiple items are joined with the "!!!" delimiter.
        /// </summary>
        BASIC = 0,
        OS = 1,
        /// <summary>
        /// Matches components by system.
        /// </summary>
        SYSTEM=2,
        DEVICE=3,
        /// <summary>
        /// Matches components by version.
        /// </summary>
        VERSION=4,
        UPDATETYPE=5,
        CRITICALITY=6
    }
    /// <summary>
    /// Inteface to a Search object.
    /// </summary>
    public interface ISearch
    {
        /// <summary>
        /// Get/Set the name of the Search.
        /// </summary>
        String Name { get; set; }
        /// <summary>
        /// Get/Set the Search Criteria and the criteria object.
        /// </summary>
        Dictionary<eSearchCriteria, String> Criteria { get; set; }
    }
}
