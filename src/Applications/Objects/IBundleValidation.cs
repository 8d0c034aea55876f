using System.Collections.Generic;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Validation state of a component within a bundle.
    /// </summary>
    public enum eValidationState : int
    {
        /// <summary>
        /// Only the first value is not an error; every other value marks a component that fails the
        /// bundle rules.
        /// </summary>
        FILE_REPLACEMENT = 0,
        ERROR_INVALID_OS = 1,
        ERROR_INVALID_PLATFORM = 2,
        ERROR_INVALID_TYPE = 3,
        ERROR_INVALID_NUMBER_OF_PLATFORMS = 4,
        ERROR_DUPLICATE_PLATFORM_FOR_BUNDLE = 5
    }

    /// <summary>
    /// Bundle Validation results.
    /// </summary>
    public interface IBundleValidation
    {
        /// <summary>
        /// Groups components by the validation state they were found in; a component list per
        /// state.
        /// </summary>
        Dictionary<eValidationState, List<IComponent>> ValidationResults { get;}
        /// <summary>
        /// True if the bundle is valid, otherwise false.
        /// </summary>
        bool BundleIsValid { get; }
        /// <summary>
        /// True if a bundle has any duplicate versions, otherwise false.
        /// </summary>
        bool BundleHasDuplicateVersions { get; }
    }
}
