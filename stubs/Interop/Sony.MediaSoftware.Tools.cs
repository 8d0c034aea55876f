// Stand-in for the Sony.MediaSoftware.Tools library, which no registry serves.
// Only the type that src/MediaManager names as a parameter type; none of its members is called.
namespace Sony.MediaSoftware.Tools
{
	/// <summary>
	/// Stand-in for the log4net logger handed to the media manager's components.
	/// </summary>
	public interface ILog4NetLogger
	{
	}
}
