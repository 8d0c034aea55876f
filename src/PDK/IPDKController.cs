using System;
using System.Collections.Generic;
using Interfaces.PDK.Objects;
using Interfaces.Applications.Objects;

namespace Interfaces.PDK
{
    /// <summary>
    /// Allows acess to the PDK and PDK objects.
    /// </summary>
    public interface IPDKController
    {
        /// <summary>
        /// Get a list of valid file types.
        /// </summary>
        IStatus GetFileTypes(ref List<IFileType> lstFileTypes);
        /// <summary>
        /// Get a list of valid LOB IDs.
        /// </summary>
        IStatus GetLOBIDs(ref List<ILOB> lstLobIDs);  
        /// <summary>
        /// Get a list of SDLRs associated with a LOB.
        /// </summary>
        IStatus GetSDLRsFromLOB(ILOB lob, ref List<ISDLR> lstSDLRs);
    
        /// <summary>
        /// Check the valid web destination stuff.
        /// </summary>
        IReleaseStatus[] ReleaseStatusChecker(String strReleaseID, ISDLR[] sdlr, ref IStatus status);
        /// <summary>
        /// Looks up components for the given release IDs; failures are reported through the status,
        /// not the returned array.
        /// </summary>
        IComponent[] GetComponentsFromReleaseIDs(String[] strArrReleaseIDs, ref IStatus status);
    }
}
