/*
 * Flags from a release status check; each IReleaseStatus holds a list of them, so one result can
 * carry several flags.
 */
using System.Collections.Generic;

namespace Interfaces.PDK.Objects
{
    public enum eStatusFlags : int
    {
        WEB_DESTINATION_MISSING_FOR_SYSTEM = 0,
        NO_DUP_FILES_FOUND = 1,
        SYSTEM_NOT_SUPPORTED_ON_RELEASE = 2,
        RELEASE_NOT_ON_SDLR_FOR_SYSTEM = 3,
        STATUS_CHECK_SUCCESS = 4
    }
    public interface IReleaseStatus
    {
        List<eStatusFlags> StatusFlags { get; }
    }
}
