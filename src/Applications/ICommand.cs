using Interfaces.PDK.Objects;
using Interfaces.Applications.Objects;


namespace Interfaces.Applications
{
    /// <summary>
    /// Single-action command; outcome is reported through the returned status, not exceptions.
    /// </summary>
    public interface ICommand 
    {
        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>IStatus</returns>
        IStatus Execute();
    }
}
