// Stand-in for the CDDBCONTROLLibSMS COM interop assembly, which no registry serves.
// Only the types that src/MediaManager names as parameter types; none of their members is called.
namespace CDDBCONTROLLibSMS
{
	/// <summary>
	/// Stand-in for the CD database control.
	/// </summary>
	public interface CDDBSMSControl
	{
	}

	/// <summary>
	/// Stand-in for a disc of the CD database.
	/// </summary>
	public interface ICddbDisc
	{
	}
}
