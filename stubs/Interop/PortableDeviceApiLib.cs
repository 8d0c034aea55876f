// Stand-in for the PortableDeviceApiLib COM interop assembly, which no registry serves.
// Only the types that src/MediaManager names as parameter types; none of their members is called.
namespace PortableDeviceApiLib
{
	/// <summary>
	/// Stand-in for a portable device.
	/// </summary>
	public interface IPortableDevice
	{
	}

	/// <summary>
	/// Stand-in for a portable device's value collection.
	/// </summary>
	public interface IPortableDeviceValues
	{
	}
}
